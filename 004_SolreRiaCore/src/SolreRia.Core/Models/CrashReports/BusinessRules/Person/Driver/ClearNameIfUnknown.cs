/*
 * Once the driver's name is flagged unknown, wipes all four name parts, so no partial name stays
 * next to the flag.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

public class ClearNameIfUnknown
    : CrashReportChildBusinessRuleBase<Driver>
{
    public ClearNameIfUnknown(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Driver.IsNameUnknown))
    {
    }

    protected override void ApplyRule(
        Driver model,
        ReferenceDataFilter referenceData)
    {
        // A false flag leaves the entered name untouched.
        if (model.IsNameUnknown)
        {
            model.FirstName = null;
            model.MiddleName = null;
            model.LastName = null;
            model.NameSuffix = null;
        }
    }
}
