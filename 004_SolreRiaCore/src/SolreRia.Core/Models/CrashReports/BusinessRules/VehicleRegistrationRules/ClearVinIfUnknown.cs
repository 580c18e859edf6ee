/*
 * Nulls the VIN when it is flagged unknown; a null model is skipped, so a missing registration
 * raises no error.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRegistrationRules;

public class ClearVinIfUnknown : CrashReportChildBusinessRuleBase<IHasVehicleRegistration>
{
    public ClearVinIfUnknown(IReferenceDataCache referenceDataCache) : base(referenceDataCache,
        nameof(IHasVehicleRegistration.IsVinUnknown))
    {
    }

    protected override void ApplyRule(IHasVehicleRegistration model, ReferenceDataFilter referenceData)
    {
        // The null test short-circuits, so IsVinUnknown is never read on a null model.
        if (model is not null && model.IsVinUnknown)
        {
            model.Vin = null;
        }
    }
}
