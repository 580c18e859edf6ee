/*
 * Makes not-applicable and unknown exclusive for a vehicle's hazardous materials ID. When
 * IsHazardousMaterialsIdNotApplicable is true, it resets the unknown flag and empties the ID.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class ClearHazardousMaterialsIdIfNotApplicable : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public ClearHazardousMaterialsIdIfNotApplicable(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.IsHazardousMaterialsIdNotApplicable))
        {
        }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Clear the Hazardous Materials ID if not applicable
            if (model.IsHazardousMaterialsIdNotApplicable)
            {
                // Resetting the unknown flag first keeps both markers from being true at once.
                // ClearHazardousMaterialsIdIfUnknown does the mirror step.
                model.IsHazardousMaterialsIdUnknown = false;
                model.HazardousMaterialsId = null;
            }

        }
    }
}
