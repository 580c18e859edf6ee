/*
 * Empties a trailer's Model once IsModelUnknown is true, keeping a model and its unknown mark from
 * both being present.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleTrailerRules
{
    public class ClearModelIfUnknown : CrashReportChildBusinessRuleBase<VehicleTrailer>
    {
        public ClearModelIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(VehicleTrailer.IsModelUnknown))
        {
        }

        protected override void ApplyRule(VehicleTrailer model, ReferenceDataFilter referenceData)
        {
            // Clear the model if unknown
            if (model.IsModelUnknown)
            {
                // When the flag is false, the rule leaves Model unchanged.
                model.Model = null;
            }
        }
    }
}
