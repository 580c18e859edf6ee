/*
 * When the struck car position is flagged not applicable, removes the position and resets the
 * "unknown" flag, keeping the two flags exclusive.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearStruckCarPositionIfNotApplicable : CrashReportChildBusinessRuleBase<Train>
{
    public ClearStruckCarPositionIfNotApplicable(IReferenceDataCache referenceDataCache) : base(referenceDataCache,
        nameof(Train.IsStruckCarPositionNotApplicable))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        if (model.IsStruckCarPositionNotApplicable)
        {
            model.StruckCarPosition = null;
            // Because the unknown rule resets the opposite flag, the order of the two rules
            // decides which flag survives when both start true.
            model.IsStruckCarPositionUnknown = false;
        }
    }
}
