/*
 * When the hazardous materials ID is flagged unknown, clears the ID and resets the "not
 * applicable" flag, the mirror of the not-applicable rule.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearHazardousMaterialsIdIfUnknown : CrashReportChildBusinessRuleBase<Train>
{
    public ClearHazardousMaterialsIdIfUnknown(IReferenceDataCache referenceDataCache) : base(referenceDataCache,
        nameof(Train.IsHazardousMaterialsIdUnknown))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        if (model.IsHazardousMaterialsIdUnknown)
        {
            // If both flags start true, the rule applied first keeps its flag.
            model.IsHazardousMaterialsIdNotApplicable = false;
            model.HazardousMaterialsId = null;
        }
    }
}
