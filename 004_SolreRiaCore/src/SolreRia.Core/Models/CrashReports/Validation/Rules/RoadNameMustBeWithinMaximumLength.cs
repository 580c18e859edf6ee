/*
 * Applies the shared maximum-length check to RoadName. The base class gets the property name, and
 * this class supplies the value.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RoadNameMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport> {
        public RoadNameMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider, nameof(CrashReport.RoadName)) { }

        /// <summary>
        /// Returns the raw string unchanged, null included.
        /// </summary>
        protected override string GetValue(CrashReport target) {
            return target.RoadName;
        }
    }
}
