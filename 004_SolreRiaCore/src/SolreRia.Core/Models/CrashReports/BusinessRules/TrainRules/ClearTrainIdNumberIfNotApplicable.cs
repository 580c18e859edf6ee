/*
 * When the train ID number is flagged not applicable, clears the number and resets the "unknown"
 * flag so that only one state holds.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearTrainIdNumberIfNotApplicable : CrashReportChildBusinessRuleBase<Train>
{
    public ClearTrainIdNumberIfNotApplicable(IReferenceDataCache referenceDataCache) : base(referenceDataCache,
        nameof(Train.IsTrainIdNumberNotApplicable))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        if (model.IsTrainIdNumberNotApplicable)
        {
            // The unknown rule resets this flag in return, so if both start true the rule applied
            // first keeps its flag.
            model.IsTrainIdNumberUnknown = false;
            model.TrainIdNumber = null;
        }
    }
}
