/*
 * When the crossing number is flagged not applicable, removes the number and lowers the competing
 * "unknown" flag, keeping the two flags exclusive.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearDotCrossingNumberIfNotApplicable : CrashReportChildBusinessRuleBase<Train>
{
    public ClearDotCrossingNumberIfNotApplicable(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Train.IsDotCrossingNumberNotApplicable))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        if (model.IsDotCrossingNumberNotApplicable)
        {
            model.DotCrossingNumber = null;
            // If both flags were true and both rules run, the rule applied first keeps its own
            // flag.
            model.IsDotCrossingNumberUnknown = false;
        }
    }
}
