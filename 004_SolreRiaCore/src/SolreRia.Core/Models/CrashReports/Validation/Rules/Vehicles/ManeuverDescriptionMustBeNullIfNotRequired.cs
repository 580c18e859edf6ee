/*
 * Records a Critical result when a vehicle has a maneuver description but no maneuver is selected
 * or the selected maneuver does not require a description.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class ManeuverDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Vehicle>
    {
        public ManeuverDescriptionMustBeNullIfNotRequired(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // The inner if, which has no braces, belongs to the outer one. Only null counts as
            // absent, so an empty string is still reported when no description is required.
            if (target.Maneuver == null || !target.Maneuver.RequiresDescription)
                if (target.ManeuverDescription != null)
                    report.AddRecord(ValidationStatus.Critical).ForRule(this).AddTarget(target, nameof(target.ManeuverDescription)).Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.ManeuverDescription)} must be null if {nameof(target.Maneuver)} does not have the RequiresDescription tag.");
        }
    }
}
