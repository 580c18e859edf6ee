/*
 * Warns when the date on which all lanes were reopened to traffic has not been entered.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RoadwayClearanceDateMustNotBeEmpty : ValidationRuleBase<CrashReport> {
        public RoadwayClearanceDateMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider) {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // Only the date is tested. The matching time has its own rule,
            // RoadwayClearanceTimeMustNotBeEmpty, so each missing part is reported separately.
            if (!target.RoadwayClearanceDate.HasValue) {
                report.AddRecord(ValidationStatus.Warning).ForRule(this).AddTarget(target, "RoadwayClearanceDate").Append("You must enter the date on which the roadway was cleared (all lanes available for traffic flow).");
            }
        }
    }
}
