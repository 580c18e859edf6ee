/*
 * When the struck car type is flagged unknown, removes the type and resets the "not applicable"
 * flag, mirroring the not-applicable rule.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearStruckCarTypeIfUnknown : CrashReportChildBusinessRuleBase<Train>
{
    public ClearStruckCarTypeIfUnknown(IReferenceDataCache referenceDataCache) : base(referenceDataCache,
        nameof(Train.IsStruckCarTypeUnknown))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        if (model.IsStruckCarTypeUnknown)
        {
            model.StruckCarType = null;
            // If both flags start true, the rule applied first keeps its flag.
            model.IsStruckCarTypeNotApplicable = false;
        }
    }
}
