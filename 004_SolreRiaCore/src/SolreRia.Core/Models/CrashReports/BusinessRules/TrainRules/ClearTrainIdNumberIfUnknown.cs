/*
 * When the train ID number is flagged unknown, clears the number and resets the "not applicable"
 * flag, the mirror of the not-applicable rule.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearTrainIdNumberIfUnknown : CrashReportChildBusinessRuleBase<Train>
{
    public ClearTrainIdNumberIfUnknown(IReferenceDataCache referenceDataCache) : base(referenceDataCache,
        nameof(Train.IsTrainIdNumberUnknown))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        if (model.IsTrainIdNumberUnknown)
        {
            // If both flags start true, the rule applied first keeps its flag.
            model.IsTrainIdNumberNotApplicable = false;
            model.TrainIdNumber = null;
        }
    }
}
