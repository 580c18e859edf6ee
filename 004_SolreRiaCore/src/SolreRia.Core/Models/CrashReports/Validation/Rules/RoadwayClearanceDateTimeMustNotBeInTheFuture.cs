/*
 * Flags an error when the roadway clearance date/time is later than the current clock time. A
 * missing value is not checked.
 */
using System;
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RoadwayClearanceDateTimeMustNotBeInTheFuture : ValidationRuleBase<CrashReport> {
        public RoadwayClearanceDateTimeMustNotBeInTheFuture(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider) {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            if (!target.RoadwayClearanceDateTime.HasValue) return;
            // Compared against local DateTime.Now at the moment the rule runs. One record attaches
            // the date, time and combined field names together.
            if (target.RoadwayClearanceDateTime.Value > DateTime.Now) {
                report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, "RoadwayClearanceDate").AddTarget(target, "RoadwayClearanceTime").AddTarget(target, "RoadwayClearanceDateTime").Append("The roadway clearance date and time cannot be in the future.");
            }
        }
    }
}
