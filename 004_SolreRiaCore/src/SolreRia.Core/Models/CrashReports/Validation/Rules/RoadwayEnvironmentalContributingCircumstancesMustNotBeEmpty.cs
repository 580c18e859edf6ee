/*
 * Warns when no roadway environmental contributing circumstances have been selected on the report.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RoadwayEnvironmentalContributingCircumstancesMustNotBeEmpty : ValidationRuleBase<CrashReport> {
        public RoadwayEnvironmentalContributingCircumstancesMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider) {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // An empty list is the only failure tested. The list is read directly, so it must not
            // be null. The weather and roadway-condition rules return early on this same empty
            // state.
            if (target.RoadwayEnvironmentalContributingCircumstances.Count == 0) {
                report.AddRecord(ValidationStatus.Warning).ForRule(this).AddTarget(target, nameof(CrashReport.RoadwayEnvironmentalContributingCircumstances)).Append("You must select the environmental conditions that were present at the time of the crash.");
            }
        }
    }
}
