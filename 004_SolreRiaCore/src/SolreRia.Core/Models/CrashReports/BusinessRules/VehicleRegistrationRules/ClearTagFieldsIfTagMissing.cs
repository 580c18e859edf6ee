/*
 * When a registration is marked tag missing, clears the tag state and tag number together with
 * their unknown flags, and for vehicles the tag year as well.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRegistrationRules;

public class ClearTagFieldsIfTagMissing : CrashReportChildBusinessRuleBase<IHasVehicleRegistration>
{
    public ClearTagFieldsIfTagMissing(IReferenceDataCache referenceDataCache) : base(referenceDataCache,
        nameof(IHasVehicleRegistration.IsTagMissing))
    {
    }

    protected override void ApplyRule(IHasVehicleRegistration model, ReferenceDataFilter referenceData)
    {
        if (model is not null && model.IsTagMissing)
        {
            // Only Vehicle has a tag year among the types handled here; any other implementer gets
            // only the shared tag fields cleared.
            if(model is Vehicle vehicle)
            {
                vehicle.TagYear = null;
                vehicle.IsTagYearUnknown = false;
            }
            // The unknown flags are reset too, since a missing tag leaves nothing to be unknown.
            model.TagState = null;
            model.IsTagStateUnknown = false;
            model.TagNumber = null;
            model.IsTagNumberUnknown = false;
        }
    }
}
