/*
 * Adds a warning when the time at which police were notified is missing.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class PoliceNotificationTimeMustNotBeEmpty : ValidationRuleBase<CrashReport> {
        public PoliceNotificationTimeMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider) {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // Only the time is tested, and the record targets PoliceNotificationTime alone. The
            // date field is not examined by this rule.
            if (!target.PoliceNotificationTime.HasValue) {
                report.AddRecord(ValidationStatus.Warning).ForRule(this).AddTarget(target, "PoliceNotificationTime").Append("You must enter the time at which police were notified of the crash.");
            }
        }
    }
}
