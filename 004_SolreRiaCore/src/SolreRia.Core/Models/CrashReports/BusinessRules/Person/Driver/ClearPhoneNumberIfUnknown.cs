/*
 * Nulls the driver's phone number when it is flagged unknown, so a number and that flag are not
 * both kept.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

public class ClearPhoneNumberIfUnknown
    : CrashReportChildBusinessRuleBase<Driver>
{
    public ClearPhoneNumberIfUnknown(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Driver.IsPhoneNumberUnknown))
    {
    }

    protected override void ApplyRule(
        Driver model,
        ReferenceDataFilter referenceData)
    {
        if (model.IsPhoneNumberUnknown)
        {
            model.PhoneNumber = null;
        }
    }
}
