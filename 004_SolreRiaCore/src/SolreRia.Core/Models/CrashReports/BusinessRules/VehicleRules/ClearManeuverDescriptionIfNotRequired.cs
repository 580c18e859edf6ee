/*
 * Drops ManeuverDescription whenever the vehicle has no Maneuver or its Maneuver does not require
 * a description.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class ClearManeuverDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public ClearManeuverDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.Maneuver))
        {
        }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Clear the description if not required
            if (model.Maneuver == null || !model.Maneuver.RequiresDescription)
            {
                // Changing to a maneuver without RequiresDescription therefore discards text typed
                // for the previous one.
                model.ManeuverDescription = null;
            }
        }
    }
}
