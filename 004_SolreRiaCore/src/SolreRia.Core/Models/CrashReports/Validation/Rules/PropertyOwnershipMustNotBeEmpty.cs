/*
 * Warns when the report does not say whether the crash happened on public or private property.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class PropertyOwnershipMustNotBeEmpty : ValidationRuleBase<CrashReport> {
        public PropertyOwnershipMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider) {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // Only null is tested, so any selected ownership value satisfies this rule.
            if (target.PropertyOwnership == null) {
                report.AddRecord(ValidationStatus.Warning).ForRule(this).AddTarget(target, "PropertyOwnership").Append("You must indicate whether the crash occurred on public or private property.");
            }
        }
    }
}
