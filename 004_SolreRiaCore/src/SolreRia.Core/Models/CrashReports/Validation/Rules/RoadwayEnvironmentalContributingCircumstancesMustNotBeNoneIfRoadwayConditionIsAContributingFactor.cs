/*
 * Checks the roadway environmental circumstances whenever the primary or secondary contributing
 * factor is a roadway condition. Unknown circumstances produce an information record, and other
 * entries that do not indicate Yes produce an error.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RoadwayEnvironmentalContributingCircumstancesMustNotBeNoneIfRoadwayConditionIsAContributingFactor : ValidationRuleBase<CrashReport> {
        public RoadwayEnvironmentalContributingCircumstancesMustNotBeNoneIfRoadwayConditionIsAContributingFactor(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider) {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // Either factor can trigger the check. Each is null-checked on its own, so a
            // roadway-condition secondary factor applies even with no primary factor.
            if ((target.PrimaryContributingFactor != null && target.PrimaryContributingFactor.IsRoadwayCondition) || (target.SecondaryContributingFactor != null && target.SecondaryContributingFactor.IsRoadwayCondition)) {
                // A null or empty list, or any Yes-tagged entry, ends the check. An empty list is
                // the concern of the must-not-be-empty rule.
                if (target.RoadwayEnvironmentalContributingCircumstances == null || target.RoadwayEnvironmentalContributingCircumstances.Count == 0 || target.RoadwayEnvironmentalContributingCircumstances.Any(x => x.IsYes)) return;
                // Unknown takes priority: a list with an Unknown entry yields only Information.
                // Any other non-empty list without Yes, such as a single None entry, yields an
                // Error.
                if (target.RoadwayEnvironmentalContributingCircumstances.Any(x => x.IsUnknown)) {
                    report.AddRecord(ValidationStatus.Information).ForRule(this).AddTarget(target, "RoadwayEnvironmentalContributingCircumstances").Append("Roadway Environmental Conditions should not be \"Unknown\" if \"Roadway Condition\" is a Contributing Factor.");
                } else {
                    report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, "RoadwayEnvironmentalContributingCircumstances").Append("Roadway Environmental Conditions cannot be \"None\" if \"Roadway Condition\" is a Contributing Factor.");
                }
            }
        }
    }
}
