/*
 * Nulls the train type whenever the type is flagged unknown, so the flag and a selected type never
 * coexist.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearTypeIfUnknown : CrashReportChildBusinessRuleBase<Train>
{
    public ClearTypeIfUnknown(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Train.IsTypeUnknown))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        if (model.IsTypeUnknown)
        {
            model.Type = null;
        }
    }
}
