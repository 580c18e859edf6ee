/*
 * Wipes all four of the engineer's name parts once the name is flagged unknown, so no partial name
 * stays next to the flag.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.EngineerRules;

public class ClearNameIfUnknown
    : CrashReportChildBusinessRuleBase<Engineer>
{
    public ClearNameIfUnknown(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Engineer.IsNameUnknown))
    {
    }

    protected override void ApplyRule(
        Engineer model,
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
