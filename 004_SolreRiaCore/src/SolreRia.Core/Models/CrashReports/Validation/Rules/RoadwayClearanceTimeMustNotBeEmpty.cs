/*
 * Warns when the time at which all lanes reopened to traffic has not been entered.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RoadwayClearanceTimeMustNotBeEmpty : ValidationRuleBase<CrashReport> {
        public RoadwayClearanceTimeMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider) {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // Tests the time alone, because the date is covered by
            // RoadwayClearanceDateMustNotBeEmpty. Each missing part is reported by its own rule.
            if (!target.RoadwayClearanceTime.HasValue) {
                report.AddRecord(ValidationStatus.Warning).ForRule(this).AddTarget(target, "RoadwayClearanceTime").Append("You must enter the time at which the roadway was cleared (all lanes available for traffic flow).");
            }
        }
    }
}
