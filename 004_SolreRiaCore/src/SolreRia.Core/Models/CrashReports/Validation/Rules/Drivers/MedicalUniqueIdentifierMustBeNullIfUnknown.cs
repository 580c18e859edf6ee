/*
 * Applies the shared person rule requiring the medical unique identifier to be null when marked
 * unknown to drivers. The checking is done by the generic base.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class MedicalUniqueIdentifierMustBeNullIfUnknown
		: MedicalUniqueIdentifierMustBeNullIfUnknownBase<Driver>
	{
        public MedicalUniqueIdentifierMustBeNullIfUnknown(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
