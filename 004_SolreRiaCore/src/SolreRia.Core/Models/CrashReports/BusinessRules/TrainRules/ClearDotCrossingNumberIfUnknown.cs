/*
 * When the crossing number is flagged unknown, removes the number and lowers the competing "not
 * applicable" flag, mirroring the not-applicable rule.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearDotCrossingNumberIfUnknown : CrashReportChildBusinessRuleBase<Train>
{
    public ClearDotCrossingNumberIfUnknown(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Train.IsDotCrossingNumberUnknown))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        if (model.IsDotCrossingNumberUnknown)
        {
            model.DotCrossingNumber = null;
            // This reset makes the order of the paired rules matter: whichever runs first wins.
            model.IsDotCrossingNumberNotApplicable = false;
        }
    }
}
