/*
 * Discards ContributingCircumstanceDescription when the vehicle has no ContributingCircumstance or
 * the chosen one has RequiresDescription false.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class ClearContributingCircumstanceDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public ClearContributingCircumstanceDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.ContributingCircumstance))
        {
        }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Clear the description if not required
            if (model.ContributingCircumstance == null || !model.ContributingCircumstance.RequiresDescription)
            {
                // Free text therefore survives only beside a circumstance that asks for it.
                // Choosing a circumstance that does not ask for it clears the text, and so does
                // clearing the circumstance itself.
                model.ContributingCircumstanceDescription = null;
            }
        }
    }
}
