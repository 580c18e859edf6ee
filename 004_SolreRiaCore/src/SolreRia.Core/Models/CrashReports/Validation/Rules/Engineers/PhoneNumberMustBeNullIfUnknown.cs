/*
 * Applies PhoneNumberMustBeNullIfUnknownBase from the People namespace to Engineer targets and
 * adds no checks.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class PhoneNumberMustBeNullIfUnknown : PhoneNumberMustBeNullIfUnknownBase<Engineer>
    {
        /// <summary>
        /// Hands the Engineer metadata provider to the base.
        /// </summary>
        public PhoneNumberMustBeNullIfUnknown(IMetadataProvider<Engineer> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
