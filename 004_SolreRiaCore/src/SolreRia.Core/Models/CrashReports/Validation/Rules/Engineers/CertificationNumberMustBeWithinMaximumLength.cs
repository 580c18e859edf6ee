/*
 * Applies the generic maximum length rule to an engineer's CertificationNumber. The base receives
 * the property name at construction and reads the value through GetValue.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers
{
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class CertificationNumberMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Engineer>
    {
        public CertificationNumberMustBeWithinMaximumLength(IMetadataProvider<Engineer> metadataProvider)
            : base(metadataProvider, nameof(Engineer.CertificationNumber))
        {
        }

        /// <summary>
        /// Supplies the raw certification number string for the base rule to measure.
        /// </summary>
        protected override string GetValue(Engineer target)
        {
            return target.CertificationNumber;
        }
    }
}
