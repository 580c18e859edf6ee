/*
 * When the hazardous materials ID is flagged not applicable, clears the ID and resets the
 * "unknown" flag so that only one of the two states holds.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearHazardousMaterialsIdIfNotApplicable : CrashReportChildBusinessRuleBase<Train>
{
    public ClearHazardousMaterialsIdIfNotApplicable(IReferenceDataCache referenceDataCache) : base(referenceDataCache,
        nameof(Train.IsHazardousMaterialsIdNotApplicable))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        if (model.IsHazardousMaterialsIdNotApplicable)
        {
            // This pairs with the unknown rule, which resets this flag in turn, so rule order
            // decides which flag survives.
            model.IsHazardousMaterialsIdUnknown = false;
            model.HazardousMaterialsId = null;
        }
    }
}
