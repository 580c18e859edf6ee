/*
 * Specializes MedicalUniqueIdentifierMustNotBeEmptyWhenApplicableBase for Engineer and contributes
 * nothing beyond the type argument.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class MedicalUniqueIdentifierMustNotBeEmptyWhenApplicable : MedicalUniqueIdentifierMustNotBeEmptyWhenApplicableBase<Engineer>
    {
        /// <summary>
        /// Forwards the Engineer metadata provider to the base constructor.
        /// </summary>
        public MedicalUniqueIdentifierMustNotBeEmptyWhenApplicable(IMetadataProvider<Engineer> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
