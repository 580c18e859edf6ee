/*
 * Reports an error on both police notification fields when the combined police notification
 * date/time is earlier than the crash date/time. It makes no check while either moment is
 * incomplete.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class PoliceNotificationDateTimeMustNotBeBeforeCrashDateTime : ValidationRuleBase<CrashReport> {
        public PoliceNotificationDateTimeMustNotBeBeforeCrashDateTime(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider) {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // Each side needs its separate time as well as its combined value before a comparison
            // is made.
            if (!target.CrashDateTime.HasValue || !target.CrashTime.HasValue) return;
            if (!target.PoliceNotificationDateTime.HasValue || !target.PoliceNotificationTime.HasValue) return;
            // The comparison is strict, so equal moments pass: a crash at 14:30 with police
            // notified at 14:30 is accepted, but 14:29 is not.
            if (target.PoliceNotificationDateTime.Value < target.CrashDateTime.Value) {
                report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, "PoliceNotificationDate").AddTarget(target, "PoliceNotificationTime").Append("The police notification date/time cannot be before the crash date/time.");
            }
        }
    }
}
