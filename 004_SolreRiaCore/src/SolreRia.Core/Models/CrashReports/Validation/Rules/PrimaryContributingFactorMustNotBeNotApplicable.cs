/*
 * Raises a Critical record when the chosen primary contributing factor carries the NotApplicable
 * tag.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class PrimaryContributingFactorMustNotBeNotApplicable : ValidationRuleBase<CrashReport> {
        public PrimaryContributingFactorMustNotBeNotApplicable(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider) {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // The null-conditional with ?? false treats an unselected factor as passing, leaving
            // an empty selection to the emptiness rule. nameof keeps the message in step with the
            // property name.
            if (target.PrimaryContributingFactor?.IsNotApplicable ?? false) {
                report.AddRecord(ValidationStatus.Critical).ForRule(this).AddTarget(target, "PrimaryContributingFactor").Append($"{nameof(CrashReport.PrimaryContributingFactor)} cannot have the NotApplicable tag.");
            }
        }
    }
}
