/*
 * Flags an error when the police notification date/time is later than the current clock time. A
 * missing value is not checked here.
 */
using System;
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class PoliceNotificationDateTimeMustNotBeInTheFuture : ValidationRuleBase<CrashReport> {
        public PoliceNotificationDateTimeMustNotBeInTheFuture(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider) {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            if (!target.PoliceNotificationDateTime.HasValue) return;
            // DateTime.Now is the local clock, read when the rule runs, so a value that fails now
            // can pass later. One record carries all three field names: date, time and combined.
            if (target.PoliceNotificationDateTime.Value > DateTime.Now) {
                report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, "PoliceNotificationDate").AddTarget(target, "PoliceNotificationTime").AddTarget(target, "PoliceNotificationDateTime").Append("The police notification date and time cannot be in the future.");
            }
        }
    }
}
