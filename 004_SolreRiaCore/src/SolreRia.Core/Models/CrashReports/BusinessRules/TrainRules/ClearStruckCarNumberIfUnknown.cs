/*
 * When the struck car number is flagged unknown, removes the number and resets the "not
 * applicable" flag, mirroring the not-applicable rule.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearStruckCarNumberIfUnknown : CrashReportChildBusinessRuleBase<Train>
{
    public ClearStruckCarNumberIfUnknown(IReferenceDataCache referenceDataCache) : base(referenceDataCache,
        nameof(Train.IsStruckCarNumberUnknown))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        if (model.IsStruckCarNumberUnknown)
        {
            model.StruckCarNumber = null;
            // If both flags start true, the rule applied first keeps its flag.
            model.IsStruckCarNumberNotApplicable = false;
        }
    }
}
