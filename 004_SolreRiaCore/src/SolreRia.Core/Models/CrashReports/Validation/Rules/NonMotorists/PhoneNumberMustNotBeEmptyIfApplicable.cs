/*
 * Applies PhoneNumberMustNotBeEmptyIfApplicableBase from the People namespace to NonMotorist. It
 * overrides nothing and forwards only the metadata provider to the base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class PhoneNumberMustNotBeEmptyIfApplicable : PhoneNumberMustNotBeEmptyIfApplicableBase<NonMotorist>
    {
        public PhoneNumberMustNotBeEmptyIfApplicable(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
