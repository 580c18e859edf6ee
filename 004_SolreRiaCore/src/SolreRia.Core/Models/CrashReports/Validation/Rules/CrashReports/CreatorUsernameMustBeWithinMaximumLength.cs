/*
 * Supplies a crash report's CreatorUsername to MaximumLengthValidationRuleBase, which checks the
 * length under the property name passed to its constructor.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class CreatorUsernameMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport>
    {
        public CreatorUsernameMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider, nameof(CrashReport.CreatorUsername))
        {
        }

        /// <summary>
        /// Returns the raw value, which may be null. The base decides how a null value is treated.
        /// </summary>
        protected override string GetValue(CrashReport target)
        {
            return target.CreatorUsername;
        }
    }
}
