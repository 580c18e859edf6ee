/*
 * Empties every part of the driver's address once the address is flagged unknown, including the
 * state and its free-text description. This keeps a filled-in address from surviving next to that
 * flag.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

public class ClearAddressIfUnknown
    : CrashReportChildBusinessRuleBase<Driver>
{
    public ClearAddressIfUnknown(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Driver.IsAddressUnknown))
    {
    }

    protected override void ApplyRule(
        Driver model,
        ReferenceDataFilter referenceData)
    {
        // When the flag is false, the address is left exactly as entered.
        if (model.IsAddressUnknown)
        {
            model.AddressStreet = null;
            model.AddressCity = null;
            model.AddressState = null;
            model.AddressStateDescription = null;
            model.AddressPostalCode = null;
        }
    }
}
