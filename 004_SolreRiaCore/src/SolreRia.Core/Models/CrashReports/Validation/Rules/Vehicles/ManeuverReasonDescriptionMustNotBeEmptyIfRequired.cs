/*
 * Reports an Error when the selected maneuver reason requires a description and the description is
 * blank. It does nothing when no reason is selected or the reason needs no description.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class ManeuverReasonDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Vehicle>
    {
        public ManeuverReasonDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing reason is left to the rule that requires a reason.
            if (target.ManeuverReason == null)
                return;

            if (!target.ManeuverReason.RequiresDescription)
                return;

            // Null, an empty string and whitespace-only text all fail.
            if (string.IsNullOrWhiteSpace(target.ManeuverReasonDescription))
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.ManeuverReasonDescription))
                    .Append($"You must describe the reason for the maneuver performed by {MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
