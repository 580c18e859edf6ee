/*
 * Applies MedicalUniqueIdentifierMustNotBeEmptyWhenApplicableBase from the People namespace to
 * NonMotorist. All logic is inherited, and the constructor just forwards the metadata provider.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class MedicalUniqueIdentifierMustNotBeEmptyWhenApplicable : MedicalUniqueIdentifierMustNotBeEmptyWhenApplicableBase<NonMotorist>
    {
        public MedicalUniqueIdentifierMustNotBeEmptyWhenApplicable(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
