/*
 * Reports an error on the clearance date and time fields when the roadway was cleared before the
 * crash happened. The check is skipped while either moment is incomplete.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RoadwayClearanceDateTimeMustNotBeBeforeCrashDateTime : ValidationRuleBase<CrashReport> {
        public RoadwayClearanceDateTimeMustNotBeBeforeCrashDateTime(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider) {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // Both the combined date/time and the separate time must be present on the crash side
            // and the clearance side.
            if (!target.CrashDateTime.HasValue || !target.CrashTime.HasValue) return;
            if (!target.RoadwayClearanceDateTime.HasValue || !target.RoadwayClearanceTime.HasValue) return;
            // Equal moments pass: a crash at 08:00 cleared at 08:00 is accepted, while a clearance
            // at 07:59 is reported.
            if (target.RoadwayClearanceDateTime.Value < target.CrashDateTime.Value) {
                report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, "RoadwayClearanceDate").AddTarget(target, "RoadwayClearanceTime").Append("The roadway clearance date/time cannot be before the crash date/time.");
            }
        }
    }
}
