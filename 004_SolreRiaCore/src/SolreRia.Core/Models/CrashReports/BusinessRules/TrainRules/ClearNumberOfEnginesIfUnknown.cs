/*
 * Nulls the number of engines while that count is flagged unknown, so an unknown flag is never
 * paired with an actual count.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearNumberOfEnginesIfUnknown : CrashReportChildBusinessRuleBase<Train>
{
    public ClearNumberOfEnginesIfUnknown(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Train.IsNumberOfEnginesUnknown))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        if (model.IsNumberOfEnginesUnknown)
        {
            model.NumberOfEngines = null;
        }
    }
}
