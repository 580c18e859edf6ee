/*
 * Hooks RoadNumber into the shared maximum-length check. The constructor passes the property name,
 * and GetValue supplies the string.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RoadNumberMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport> {
        public RoadNumberMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider, nameof(CrashReport.RoadNumber)) { }

        /// <summary>
        /// Returned as stored, with no trimming or null handling in this class.
        /// </summary>
        protected override string GetValue(CrashReport target) {
            return target.RoadNumber;
        }
    }
}
