/*
 * Keeps ColorDescription only while the chosen Color requires a description, and clears it when no
 * color is set.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class ClearColorDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public ClearColorDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.Color))
        {
        }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Clear the description if not required
            if (model.Color == null || !model.Color.RequiresDescription)
            {
                // For example, picking a color that asks for free text and then a plain color
                // empties the earlier text here.
                model.ColorDescription = null;
            }
        }
    }
}
