/*
 * Warns when no road classification has been selected for the crash location.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RoadClassificationMustNotBeEmpty : ValidationRuleBase<CrashReport> {
        public RoadClassificationMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider) {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // A null reference is the only failure. The target name ties the warning to the
            // RoadClassification field.
            if (target.RoadClassification == null) {
                report.AddRecord(ValidationStatus.Warning).ForRule(this).AddTarget(target, "RoadClassification").Append("You must select the road classification for the location of the crash.");
            }
        }
    }
}
