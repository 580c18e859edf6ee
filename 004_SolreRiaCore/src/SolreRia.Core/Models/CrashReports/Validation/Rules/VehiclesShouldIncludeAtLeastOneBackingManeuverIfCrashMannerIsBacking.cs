/*
 * Warns, without failing, when the crash manner is a backing manner but no vehicle's maneuver is
 * backing; the warning targets the report's Vehicles property.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class VehiclesShouldIncludeAtLeastOneBackingManeuverIfCrashMannerIsBacking : ValidationRuleBase<CrashReport>
    {
        public VehiclesShouldIncludeAtLeastOneBackingManeuverIfCrashMannerIsBacking(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // The check applies only when a crash manner is set, there are at least two vehicles
            // and every vehicle has a maneuver; a single-vehicle report or any blank maneuver ends
            // it silently, and this guard keeps the Maneuver.IsBacking read below from meeting
            // null.
            if (target.CrashManner == null || target.Vehicles.Count < 2 || target.Vehicles.Any(v => v.Maneuver == null))
            {
                return;
            }

            if (target.CrashManner.IsBacking)
            {
                if (!target.Vehicles.Any(v => v.Maneuver.IsBacking))
                {
                    report.AddRecord(ValidationStatus.Warning)
                        .ForRule(this)
                        .AddTarget(target, "Vehicles")
                        .Append($"At least one vehicle's Maneuver should be \"Backing\" if the Manner of Crash is \"{target.CrashManner.Name}\".");
                }
            }
        }
    }
}
