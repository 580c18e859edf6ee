/*
 * Applies the shared person rule requiring a phone number, when applicable, to drivers. The
 * generic base class performs the check.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class PhoneNumberMustNotBeEmptyIfApplicable
		: PhoneNumberMustNotBeEmptyIfApplicableBase<Driver>
	{
        public PhoneNumberMustNotBeEmptyIfApplicable(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
