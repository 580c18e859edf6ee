/*
 * Reports an Error when the selected maneuver requires a description and the description is blank.
 * The rule does nothing when no maneuver is selected or the maneuver needs no description.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class ManeuverDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Vehicle>
    {
        public ManeuverDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing maneuver is reported by the rule that requires one, not here.
            if (target.Maneuver == null)
                return;

            if (!target.Maneuver.RequiresDescription)
                return;

            // Null, an empty string and whitespace-only text all fail.
            if (string.IsNullOrWhiteSpace(target.ManeuverDescription))
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.ManeuverDescription))
                    .Append($"You must describe the maneuver performed by {MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
