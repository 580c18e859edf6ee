/*
 * Applies the shared maximum-length rule to FirstHarmfulEventDescription; the base receives the
 * property name through nameof and reads the value via GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class FirstHarmfulEventDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport>
    {
        public FirstHarmfulEventDescriptionMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider, nameof(CrashReport.FirstHarmfulEventDescription))
        {
        }

        /// <summary>
        /// Returns the property as it stands, null included.
        /// </summary>
        protected override string GetValue(CrashReport target)
        {
            return target.FirstHarmfulEventDescription;
        }
    }
}
