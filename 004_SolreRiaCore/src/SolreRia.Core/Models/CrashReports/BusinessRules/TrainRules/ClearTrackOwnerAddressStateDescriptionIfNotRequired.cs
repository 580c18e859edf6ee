/*
 * Drops the track owner address state description unless a state is selected and that state
 * requires a description.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearTrackOwnerAddressStateDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Train>
{
    public ClearTrackOwnerAddressStateDescriptionIfNotRequired(IReferenceDataCache referenceDataCache) : base(referenceDataCache,
        nameof(Train.TrackOwnerAddressState))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        // A null state also clears the description, which covers the case where the
        // address-unknown rule has just removed the state.
        if (model.TrackOwnerAddressState == null || !model.TrackOwnerAddressState.RequiresDescription)
        {
            model.TrackOwnerAddressStateDescription = null;
        }
    }
}
