/*
 * Warns when a vehicle's type is flagged parked but its maneuver is not flagged parked. It does
 * nothing unless both the maneuver and the type are set.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class ManeuverMustBeParkedIfVehicleTypeIsParked : ValidationRuleBase<Vehicle>
    {
        public ManeuverMustBeParkedIfVehicleTypeIsParked(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.Maneuver == null)
                return;

            if (target.Type == null)
                return;

            // The record points at both Maneuver and Type, because changing either one clears it.
            // A parked maneuver on a type that is not parked passes here; that case belongs to the
            // in-transport rule.
            if (target.Type.IsParked && !target.Maneuver.IsParked)
                report
                    .AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.Maneuver))
                    .AddTarget(target, nameof(target.Type))
                    .Append($"{MetadataProvider.GetHumanReadableDescription(target)} is parked but does not have its maneuver designated as \"Parked.\"");
        }
    }
}
