/*
 * When the struck car position is flagged unknown, removes the position and resets the "not
 * applicable" flag, the mirror of the not-applicable rule.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearStruckCarPositionIfUnknown : CrashReportChildBusinessRuleBase<Train>
{
    public ClearStruckCarPositionIfUnknown(IReferenceDataCache referenceDataCache) : base(referenceDataCache,
        nameof(Train.IsStruckCarPositionUnknown))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        if (model.IsStruckCarPositionUnknown)
        {
            model.StruckCarPosition = null;
            // If both flags start true, the rule applied first keeps its flag.
            model.IsStruckCarPositionNotApplicable = false;
        }
    }
}
