/*
 * Keeps a trailer's TagStateDescription only while TagState is set and that entry has
 * RequiresDescription true, and clears it in every other case.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleTrailerRules
{
    public class ClearTagStateDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<VehicleTrailer>
    {
        public ClearTagStateDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(VehicleTrailer.TagState))
        {
        }

        protected override void ApplyRule(VehicleTrailer model, ReferenceDataFilter referenceData)
        {
            // Clear the description if not required
            if (model.TagState == null || !model.TagState.RequiresDescription)
            {
                // A null TagState is caught by the first half of the condition before
                // RequiresDescription is read, so removing the state also removes its text.
                model.TagStateDescription = null;
            }
        }
    }
}
