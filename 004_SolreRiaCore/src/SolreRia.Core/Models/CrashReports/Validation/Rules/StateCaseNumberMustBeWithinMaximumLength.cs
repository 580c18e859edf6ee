/*
 * Checks StateCaseNumber against a maximum length. The base class receives the metadata provider
 * and the property name, and GetValue supplies the string it measures.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class StateCaseNumberMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport> {
        public StateCaseNumberMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider, nameof(CrashReport.StateCaseNumber)) {
        }

        /// <summary>
        /// Returns the raw value, which may be null or empty.
        /// </summary>
        protected override string GetValue(CrashReport target) {
            return target.StateCaseNumber;
        }
    }
}
