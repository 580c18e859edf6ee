/*
 * Raises a Critical record when a roadway surface condition description is set although no
 * condition is selected or the selected condition does not require one.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RoadwaySurfaceConditionDescriptionMustBeNullIfNotRequired : ValidationRuleBase<CrashReport> {
        public RoadwaySurfaceConditionDescriptionMustBeNullIfNotRequired(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider) {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // A null condition counts as not requiring a description. The test is != null, so an
            // empty string also fails: no condition with description "" is reported.
            if ((target.RoadwaySurfaceCondition == null || !target.RoadwaySurfaceCondition.RequiresDescription) && target.RoadwaySurfaceConditionDescription != null) {
                report.AddRecord(ValidationStatus.Critical).ForRule(this).AddTarget(target, nameof(CrashReport.RoadwaySurfaceConditionDescription)).Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(CrashReport.RoadwaySurfaceConditionDescription)} must be null if {nameof(CrashReport.RoadwaySurfaceCondition)} does not have the RequiresDescription tag.");
            }
        }
    }
}
