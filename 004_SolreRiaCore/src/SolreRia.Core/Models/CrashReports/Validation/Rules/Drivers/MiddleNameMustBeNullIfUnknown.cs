/*
 * Applies the shared person rule requiring the middle name to be null when marked unknown to
 * drivers. The base class does the check.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class MiddleNameMustBeNullIfUnknown
		: MiddleNameMustBeNullIfUnknownBase<Driver>
	{
        public MiddleNameMustBeNullIfUnknown(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
