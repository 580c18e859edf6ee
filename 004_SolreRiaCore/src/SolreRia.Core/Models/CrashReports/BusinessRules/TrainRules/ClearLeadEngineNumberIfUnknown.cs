/*
 * Nulls the lead engine number whenever the train marks it as unknown, so a number and an unknown
 * flag are never both set.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearLeadEngineNumberIfUnknown : CrashReportChildBusinessRuleBase<Train>
{
    public ClearLeadEngineNumberIfUnknown(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Train.IsLeadEngineNumberUnknown))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        if (model.IsLeadEngineNumberUnknown)
        {
            model.LeadEngineNumber = null;
        }
    }
}
