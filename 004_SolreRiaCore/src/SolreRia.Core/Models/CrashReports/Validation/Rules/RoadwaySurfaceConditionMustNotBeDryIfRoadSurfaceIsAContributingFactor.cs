/*
 * Raises an error when road surface is a primary or secondary contributing factor but the roadway
 * surface condition is recorded as Dry.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RoadwaySurfaceConditionMustNotBeDryIfRoadSurfaceIsAContributingFactor : ValidationRuleBase<CrashReport> {
        public RoadwaySurfaceConditionMustNotBeDryIfRoadSurfaceIsAContributingFactor(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider) {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // Either factor tagged as road surface is enough, and each is null-checked on its own.
            if ((target.PrimaryContributingFactor != null && target.PrimaryContributingFactor.IsRoadSurface) || (target.SecondaryContributingFactor != null && target.SecondaryContributingFactor.IsRoadSurface)) {
                // An unselected condition or any condition not tagged Dry passes, so only a
                // Dry-tagged value reaches the error.
                if (target.RoadwaySurfaceCondition == null || !target.RoadwaySurfaceCondition.IsDry) return;
                report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, "RoadwaySurfaceCondition").Append("Roadway Surface Condition cannot be \"Dry\" if \"Road Surface\" is a Contributing Factor.");
            }
        }
    }
}
