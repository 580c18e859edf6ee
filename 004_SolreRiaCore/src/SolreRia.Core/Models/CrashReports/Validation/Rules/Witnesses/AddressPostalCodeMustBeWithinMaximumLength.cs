/*
 * Supplies a witness's AddressPostalCode to MaximumLengthValidationRuleBase, which checks the
 * length under the property name passed to its constructor.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Witnesses
{
    public class AddressPostalCodeMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Witness>
    {
        public AddressPostalCodeMustBeWithinMaximumLength(IMetadataProvider<Witness> metadataProvider) : base(metadataProvider, nameof(Witness.AddressPostalCode))
        {
        }

        /// <summary>
        /// Returns the raw value, which may be null. The base decides how null is treated.
        /// </summary>
        protected override string GetValue(Witness target)
        {
            return target.AddressPostalCode;
        }
    }
}
