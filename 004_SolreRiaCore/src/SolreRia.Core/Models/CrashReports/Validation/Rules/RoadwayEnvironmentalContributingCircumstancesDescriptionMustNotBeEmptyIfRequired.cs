/*
 * Warns when at least one selected roadway environmental circumstance requires a description but
 * the description is blank.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RoadwayEnvironmentalContributingCircumstancesDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<CrashReport> {
        public RoadwayEnvironmentalContributingCircumstancesDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider) {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // The rule passes when no circumstance requires a description, including when the list
            // is empty. A description supplied in that case is reported by the must-be-null rule.
            if (!target.RoadwayEnvironmentalContributingCircumstances.Any(x => x.RequiresDescription)) return;
            // Whitespace-only text fails here: " " triggers this warning. The must-be-null rule
            // still treats it as a supplied, non-null value.
            if (String.IsNullOrWhiteSpace(target.RoadwayEnvironmentalContributingCircumstancesDescription)) {
                report.AddRecord(ValidationStatus.Warning).ForRule(this).AddTarget(target, "RoadwayEnvironmentalContributingCircumstancesDescription").Append("You must describe the roadway environmental contributing circumstances for the crash.");
            }
        }
    }
}
