/*
 * Records a Critical result when a vehicle has a maneuver reason description but no maneuver
 * reason is selected or the selected reason does not require a description.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class ManeuverReasonDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Vehicle>
    {
        public ManeuverReasonDescriptionMustBeNullIfNotRequired(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // The inner if, which has no braces, belongs to the outer one. The description is
            // tested against null only, so an empty string is also reported.
            if (target.ManeuverReason == null || !target.ManeuverReason.RequiresDescription)
                if (target.ManeuverReasonDescription != null)
                    report.AddRecord(ValidationStatus.Critical).ForRule(this).AddTarget(target, nameof(target.ManeuverReasonDescription)).Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.ManeuverReasonDescription)} must be null if {nameof(target.ManeuverReason)} does not have the RequiresDescription tag.");
        }
    }
}
