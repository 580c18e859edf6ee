/*
 * Nulls the driver's EMS run number whenever the run number is flagged unknown, so a number and
 * the unknown flag do not both remain set after the rule runs.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

public class ClearEmsResponseRunNumberIfUnknown
    : CrashReportChildBusinessRuleBase<Driver>
{
    public ClearEmsResponseRunNumberIfUnknown(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Driver.IsEmsResponseRunNumberUnknown))
    {
    }

    protected override void ApplyRule(
        Driver model,
        ReferenceDataFilter referenceData)
    {
        if (model.IsEmsResponseRunNumberUnknown)
        {
            model.EmsResponseRunNumber = null;
        }
    }
}
