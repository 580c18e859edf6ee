/*
 * Nulls the engineer's phone number while it is flagged unknown, so the number and that flag do
 * not coexist.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.EngineerRules;

public class ClearPhoneNumberIfUnknown
    : CrashReportChildBusinessRuleBase<Engineer>
{
    public ClearPhoneNumberIfUnknown(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Engineer.IsPhoneNumberUnknown))
    {
    }

    protected override void ApplyRule(
        Engineer model,
        ReferenceDataFilter referenceData)
    {
        if (model.IsPhoneNumberUnknown)
        {
            model.PhoneNumber = null;
        }
    }
}
