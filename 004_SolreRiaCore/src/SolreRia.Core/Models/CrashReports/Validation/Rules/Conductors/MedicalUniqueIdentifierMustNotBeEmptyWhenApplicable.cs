/*
 * Makes MedicalUniqueIdentifierMustNotBeEmptyWhenApplicableBase run against Conductor records. The
 * class contributes nothing beyond forwarding the metadata provider to the base constructor.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class MedicalUniqueIdentifierMustNotBeEmptyWhenApplicable
        : MedicalUniqueIdentifierMustNotBeEmptyWhenApplicableBase<Conductor>
    {
        public MedicalUniqueIdentifierMustNotBeEmptyWhenApplicable(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
