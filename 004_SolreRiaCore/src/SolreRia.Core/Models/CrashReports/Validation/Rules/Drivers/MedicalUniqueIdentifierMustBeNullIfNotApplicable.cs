/*
 * Applies the shared person rule requiring the medical unique identifier to be null when marked
 * not applicable to drivers. The logic is in the generic base.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class MedicalUniqueIdentifierMustBeNullIfNotApplicable
		: MedicalUniqueIdentifierMustBeNullIfNotApplicableBase<Driver>
	{
        public MedicalUniqueIdentifierMustBeNullIfNotApplicable(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
