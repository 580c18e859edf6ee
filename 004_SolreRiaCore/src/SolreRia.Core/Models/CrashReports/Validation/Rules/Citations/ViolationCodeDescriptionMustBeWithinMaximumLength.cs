/*
 * Maximum-length rule for Citation.ViolationCodeDescription. The base class receives the property
 * name, and this override supplies the string to check.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Citations
{
    public class ViolationCodeDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Citation>
    {
        public ViolationCodeDescriptionMustBeWithinMaximumLength(IMetadataProvider<Citation> metadataProvider) : base(metadataProvider, nameof(Citation.ViolationCodeDescription))
        {

        }

        protected override string GetValue(Citation target)
        {
            return target.ViolationCodeDescription;
        }
    }
}
