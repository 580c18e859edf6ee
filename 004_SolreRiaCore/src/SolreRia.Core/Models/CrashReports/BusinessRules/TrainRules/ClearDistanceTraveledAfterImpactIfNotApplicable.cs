/*
 * Clears both the distance traveled after impact and its unit once that distance is flagged as not
 * applicable.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearDistanceTraveledAfterImpactIfNotApplicable : CrashReportChildBusinessRuleBase<Train>
{
    public ClearDistanceTraveledAfterImpactIfNotApplicable(IReferenceDataCache referenceDataCache) : base(referenceDataCache,
        nameof(Train.IsDistanceTraveledAfterImpactNotApplicable))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        if (model.IsDistanceTraveledAfterImpactNotApplicable)
        {
            model.DistanceTraveledAfterImpact = null;
            // The unit is cleared alongside the value so that no unit remains without a distance.
            model.DistanceTraveledAfterImpactUnit = null;
        }
    }
}
