/*
 * Supplies a witness's FirstName to MaximumLengthValidationRuleBase, which checks the length under
 * the property name passed to its constructor.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Witnesses
{
    public class FirstNameMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Witness>
    {
        public FirstNameMustBeWithinMaximumLength(IMetadataProvider<Witness> metadataProvider) : base(metadataProvider, nameof(Witness.FirstName))
        {
        }

        /// <summary>
        /// Returns the raw value, which may be null. The base decides how null is treated.
        /// </summary>
        protected override string GetValue(Witness target)
        {
            return target.FirstName;
        }
    }
}
