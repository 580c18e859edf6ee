/*
 * Applies the shared person rule requiring a medical unique identifier, when one applies, to
 * drivers. The generic base class holds every check.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class MedicalUniqueIdentifierMustNotBeEmptyWhenApplicable
		: MedicalUniqueIdentifierMustNotBeEmptyWhenApplicableBase<Driver>
	{
        public MedicalUniqueIdentifierMustNotBeEmptyWhenApplicable(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
