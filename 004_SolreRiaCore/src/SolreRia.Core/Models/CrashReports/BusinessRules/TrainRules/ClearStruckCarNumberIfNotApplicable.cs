/*
 * When the struck car number is flagged not applicable, removes the number and resets the
 * "unknown" flag so that only one flag stays true.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearStruckCarNumberIfNotApplicable : CrashReportChildBusinessRuleBase<Train>
{
    public ClearStruckCarNumberIfNotApplicable(IReferenceDataCache referenceDataCache) : base(referenceDataCache,
        nameof(Train.IsStruckCarNumberNotApplicable))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        if (model.IsStruckCarNumberNotApplicable)
        {
            model.StruckCarNumber = null;
            // The unknown rule resets this rule's flag in turn, so if both start true the rule
            // applied first prevails.
            model.IsStruckCarNumberUnknown = false;
        }
    }
}
