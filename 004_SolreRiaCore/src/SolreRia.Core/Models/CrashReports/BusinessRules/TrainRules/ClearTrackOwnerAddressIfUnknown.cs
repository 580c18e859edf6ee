/*
 * Wipes every track owner address field, including the state description, once the track owner
 * address is flagged unknown.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearTrackOwnerAddressIfUnknown : CrashReportChildBusinessRuleBase<Train>
{
    public ClearTrackOwnerAddressIfUnknown(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Train.IsTrackOwnerAddressUnknown))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        if (model.IsTrackOwnerAddressUnknown)
        {
            model.TrackOwnerAddressStreet = null;
            model.TrackOwnerAddressCity = null;
            model.TrackOwnerAddressState = null;
            // The state description is cleared with the state, because the description only has
            // meaning alongside a state that requires it.
            model.TrackOwnerAddressStateDescription = null;
            model.TrackOwnerAddressPostalCode = null;
        }
    }
}
