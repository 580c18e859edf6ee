/*
 * When the struck car type is flagged not applicable, removes the type and resets the "unknown"
 * flag so that the two flags stay exclusive.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearStruckCarTypeIfNotApplicable : CrashReportChildBusinessRuleBase<Train>
{
    public ClearStruckCarTypeIfNotApplicable(IReferenceDataCache referenceDataCache) : base(referenceDataCache,
        nameof(Train.IsStruckCarTypeNotApplicable))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        if (model.IsStruckCarTypeNotApplicable)
        {
            model.StruckCarType = null;
            // The unknown rule resets this rule's flag in turn, so if both start true the one
            // applied first prevails.
            model.IsStruckCarTypeUnknown = false;
        }
    }
}
