/*
 * Nulls the tag state when it is flagged unknown, and does nothing for a null model, so an absent
 * registration is left as is.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRegistrationRules;

public class ClearTagStateIfUnknown : CrashReportChildBusinessRuleBase<IHasVehicleRegistration>
{
    public ClearTagStateIfUnknown(IReferenceDataCache referenceDataCache) : base(referenceDataCache,
        nameof(IHasVehicleRegistration.IsTagStateUnknown))
    {
    }

    protected override void ApplyRule(IHasVehicleRegistration model, ReferenceDataFilter referenceData)
    {
        // The null guard comes before the flag is read, so a missing model never reaches
        // IsTagStateUnknown.
        if (model is not null && model.IsTagStateUnknown)
        {
            model.TagState = null;
        }
    }
}
