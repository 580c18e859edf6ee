/*
 * Warns when no primary contributing factor has been selected on the crash report.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class PrimaryContributingFactorMustNotBeEmpty : ValidationRuleBase<CrashReport> {
        public PrimaryContributingFactorMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider) {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // Only a null reference fails here. A selected factor tagged NotApplicable passes this
            // rule and is caught by PrimaryContributingFactorMustNotBeNotApplicable, which raises
            // a Critical record.
            if (target.PrimaryContributingFactor == null) {
                report.AddRecord(ValidationStatus.Warning).ForRule(this).AddTarget(target, "PrimaryContributingFactor").Append("You must select the primary contributing factor for the crash.");
            }
        }
    }
}
