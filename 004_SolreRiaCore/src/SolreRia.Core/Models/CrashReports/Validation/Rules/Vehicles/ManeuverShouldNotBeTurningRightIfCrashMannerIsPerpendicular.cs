/*
 * Adds an information record against a vehicle's Maneuver when the crash manner on the vehicle's
 * Root is a perpendicular one and the maneuver is a right turn.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class ManeuverShouldNotBeTurningRightIfCrashMannerIsPerpendicular : ValidationRuleBase<Vehicle>
    {
        public ManeuverShouldNotBeTurningRightIfCrashMannerIsPerpendicular(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // If either the crash manner or the maneuver is unset there is nothing to compare, so
            // no record is added.
            if (target.Root.CrashManner == null || target.Maneuver == null)
            {
                return;
            }

            if (target.Root.CrashManner.IsPerpendicularDirection && target.Maneuver.IsRight)
            {
                report.AddRecord(ValidationStatus.Information)
                    .ForRule(this)
                    .AddTarget(target, "Maneuver")
                    .Append($"{MetadataProvider.GetHumanReadableDescription(target)} should not be turning right if the Manner of Crash is perpendicular.");
            }
        }
    }
}
