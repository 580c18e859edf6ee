/*
 * Nulls the operator name when it is flagged unknown, so the flag and a name never appear
 * together.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearOperatorNameIfUnknown : CrashReportChildBusinessRuleBase<Train>
{
    public ClearOperatorNameIfUnknown(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Train.IsOperatorNameUnknown))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        if (model.IsOperatorNameUnknown)
        {
            model.OperatorName = null;
        }
    }
}
