/*
 * Specializes PhoneNumberMustNotBeEmptyIfApplicableBase for Engineer, and the class body adds
 * nothing beyond the type argument.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class PhoneNumberMustNotBeEmptyIfApplicable : PhoneNumberMustNotBeEmptyIfApplicableBase<Engineer>
    {
        /// <summary>
        /// The Engineer metadata provider is passed through to the base.
        /// </summary>
        public PhoneNumberMustNotBeEmptyIfApplicable(IMetadataProvider<Engineer> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
