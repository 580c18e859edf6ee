/*
 * Applies the shared person rule requiring the phone number to be null when marked unknown to
 * drivers. The generic base does the checking.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class PhoneNumberMustBeNullIfUnknown
		: PhoneNumberMustBeNullIfUnknownBase<Driver>
	{
        public PhoneNumberMustBeNullIfUnknown(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
