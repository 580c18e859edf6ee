/*
 * Warns when the selected roadway surface condition requires a description and none has been
 * entered.
 */
using System;
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RoadwaySurfaceConditionDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<CrashReport> {
        public RoadwaySurfaceConditionDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider) {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // No condition, or a condition without the RequiresDescription tag, passes here. Those
            // cases are left to the must-be-null rule.
            if (target.RoadwaySurfaceCondition == null) return;
            if (!target.RoadwaySurfaceCondition.RequiresDescription) return;
            // Null, empty and whitespace-only text all fail.
            if (String.IsNullOrWhiteSpace(target.RoadwaySurfaceConditionDescription)) {
                report.AddRecord(ValidationStatus.Warning).ForRule(this).AddTarget(target, "RoadwaySurfaceConditionDescription").Append("You must describe the roadway surface condition for the crash.");
            }
        }
    }
}
