/*
 * Drops the driver's address-state description when no state is chosen, or when the chosen state
 * does not ask for a description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

public class ClearAddressStateDescriptionIfNotRequired
    : CrashReportChildBusinessRuleBase<Driver>
{
    public ClearAddressStateDescriptionIfNotRequired(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Driver.AddressState))
    {
    }

    protected override void ApplyRule(
        Driver model,
        ReferenceDataFilter referenceData)
    {
        // A null state counts as not requiring a description, so the text is cleared in that case
        // too.
        if (model.AddressState == null
            || !model.AddressState.RequiresDescription)
        {
            model.AddressStateDescription = null;
        }
    }
}
