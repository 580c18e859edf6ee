/*
 * Hooks RoadwaySurfaceConditionDescription into the shared maximum-length rule by passing its
 * property name and returning its value.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RoadwaySurfaceConditionDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport> {
        public RoadwaySurfaceConditionDescriptionMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider, nameof(CrashReport.RoadwaySurfaceConditionDescription)) { }

        /// <summary>
        /// Returns the stored string unchanged, which may be null.
        /// </summary>
        protected override string GetValue(CrashReport target) {
            return target.RoadwaySurfaceConditionDescription;
        }
    }
}
