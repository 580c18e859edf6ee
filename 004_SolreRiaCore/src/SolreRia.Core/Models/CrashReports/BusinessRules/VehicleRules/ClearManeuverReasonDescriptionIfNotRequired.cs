/*
 * Clears ManeuverReasonDescription unless a ManeuverReason is chosen whose RequiresDescription is
 * true, so free text stays tied to a reason that asks for it.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class ClearManeuverReasonDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public ClearManeuverReasonDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.ManeuverReason))
        {
        }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Clear the description if not required
            if (model.ManeuverReason == null || !model.ManeuverReason.RequiresDescription)
            {
                // Clearing the reason itself also empties the description, since null takes this
                // branch.
                model.ManeuverReasonDescription = null;
            }
        }
    }
}
