/*
 * Adds an information record against a vehicle's Maneuver when any of its driver's actions is a
 * turning action but the maneuver itself is not a turning one. The rule runs only when a maneuver
 * and at least one driver action are present, and its message names the first turning action
 * found.
 */
using System.Collections.Generic;
using System.Linq;
using Humanizer;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class ManeuverShouldBeTurningIfDriverActionIsTurning : ValidationRuleBase<Vehicle>
    {
        public ManeuverShouldBeTurningIfDriverActionIsTurning(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null maneuver, null driver, null action list or empty list all end the check, so
            // incomplete data adds no record.
            if (target.Maneuver == null || target.Driver?.DriverActions == null || target.Driver.DriverActions.Count == 0)
            {
                return;
            }

            if (target.Driver.DriverActions.Any(x => x.IsTurning) && !target.Maneuver.IsTurning)
            {
                // Any has already matched the same predicate, so First always finds an action;
                // only the earliest turning action is named, even if there are several.
                DriverAction driverAction = Enumerable.First(target.Driver.DriverActions, x => x.IsTurning);
                // Humanize quotes each label and joins them with "or" for the message; these
                // labels are fixed text and are not read from the maneuver data.
                string[] names = new string[] { "Making U-turn", "Turning Left", "Turning Right" };
                report.AddRecord(ValidationStatus.Information)
                    .ForRule(this)
                    .AddTarget(target, "Maneuver")
                    .Append($"{MetadataProvider.GetHumanReadableDescription(target)} should have its Maneuver set to {names.Humanize(s => $"\"{s}\"", "or")} if the driver's actions include \"{driverAction.Name}\".");
            }
        }
    }
}
