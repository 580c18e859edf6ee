/*
 * Applies the shared maximum-length check to the crash manner description text. The base class
 * receives the property name for reporting and calls GetValue to read the string it measures.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class CrashMannerDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport>
    {
        public CrashMannerDescriptionMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider, nameof(CrashReport.CrashMannerDescription))
        {
        }

        /// <summary>
        /// Supplies the string the base class measures. Any null handling is left to the base
        /// class.
        /// </summary>
        protected override string GetValue(CrashReport target)
        {
            return target.CrashMannerDescription;
        }
    }
}
