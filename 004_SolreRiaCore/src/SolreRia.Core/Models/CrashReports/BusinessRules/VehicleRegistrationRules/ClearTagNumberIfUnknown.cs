/*
 * Nulls the tag number when it is flagged unknown, and skips a null model so a registration that
 * is absent passes through untouched.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRegistrationRules;

public class ClearTagNumberIfUnknown : CrashReportChildBusinessRuleBase<IHasVehicleRegistration>
{
    public ClearTagNumberIfUnknown(IReferenceDataCache referenceDataCache) : base(referenceDataCache,
        nameof(IHasVehicleRegistration.IsTagNumberUnknown))
    {
    }

    protected override void ApplyRule(IHasVehicleRegistration model, ReferenceDataFilter referenceData)
    {
        // The null check comes first, so IsTagNumberUnknown is never read on a missing model.
        if (model is not null && model.IsTagNumberUnknown)
        {
            model.TagNumber = null;
        }
    }
}
