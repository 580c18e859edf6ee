/*
 * Applies PhoneNumberMustBeNullIfUnknownBase from the People namespace to NonMotorist. Every check
 * is inherited, and only the metadata provider is forwarded.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class PhoneNumberMustBeNullIfUnknown : PhoneNumberMustBeNullIfUnknownBase<NonMotorist>
    {
        public PhoneNumberMustBeNullIfUnknown(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
