/*
 * Reports an Error when no maneuver has been selected for a vehicle.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class ManeuverMustNotBeEmpty : ValidationRuleBase<Vehicle>
    {
        public ManeuverMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null fails. This is the rule that reports a missing maneuver, which the other
            // maneuver rules skip.
            if (target.Maneuver == null)
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.Maneuver))
                    .Append($"You must select the maneuver performed by {MetadataProvider.GetHumanReadableDescription(target)} prior to the crash.");
        }
    }
}
