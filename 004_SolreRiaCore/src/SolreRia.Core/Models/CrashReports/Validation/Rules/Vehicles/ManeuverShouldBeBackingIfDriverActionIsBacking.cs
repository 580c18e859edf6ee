/*
 * Adds an Info record on a vehicle's maneuver when any of its driver's actions is flagged as
 * backing but the maneuver is not. The message names the first backing action found. A missing
 * maneuver, missing driver, null action list or empty action list skips the check.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class ManeuverShouldBeBackingIfDriverActionIsBacking : ValidationRuleBase<Vehicle>
    {
        public ManeuverShouldBeBackingIfDriverActionIsBacking(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // The null-conditional on Driver makes a missing driver count as having no actions.
            // The Count check stops an empty list from reaching the queries below.
            if (target.Maneuver == null || target.Driver?.DriverActions == null || target.Driver.DriverActions.Count == 0)
                return;

            // Any stops at the first backing action. The record is added only if the maneuver
            // itself is not flagged backing.
            if (target.Driver.DriverActions.Any(x => x.IsBacking) && !target.Maneuver.IsBacking)
            {
                // Any has just confirmed a match, so First with the same predicate finds an action
                // and cannot throw. With several backing actions, only the first in list order is
                // named in the message.
                var driverAction = target.Driver.DriverActions.First(x => x.IsBacking);

                report
                    .AddRecord(ValidationStatus.Info)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.Maneuver))
                    .Append($"{MetadataProvider.GetHumanReadableDescription(target)} should have its Maneuver set to \"Backing\" if the driver's actions include \"{driverAction.Name}\".");
            }
        }
    }
}
