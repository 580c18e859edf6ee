/*
 * Nulls the track owner name when it is flagged unknown, so the flag and a name are never both
 * present.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearTrackOwnerNameIfUnknown : CrashReportChildBusinessRuleBase<Train>
{
    public ClearTrackOwnerNameIfUnknown(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Train.IsTrackOwnerNameUnknown))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        if (model.IsTrackOwnerNameUnknown)
        {
            model.TrackOwnerName = null;
        }
    }
}
