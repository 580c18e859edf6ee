/*
 * Nulls the engineer's EMS run number whenever the run number is flagged unknown, so the number
 * and the flag are not both set afterwards.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.EngineerRules;

public class ClearEmsResponseRunNumberIfUnknown
    : CrashReportChildBusinessRuleBase<Engineer>
{
    public ClearEmsResponseRunNumberIfUnknown(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Engineer.IsEmsResponseRunNumberUnknown))
    {
    }

    protected override void ApplyRule(
        Engineer model,
        ReferenceDataFilter referenceData)
    {
        if (model.IsEmsResponseRunNumberUnknown)
        {
            model.EmsResponseRunNumber = null;
        }
    }
}
