/*
 * Applies the shared People rule for an applicable medical unique identifier to Passenger. All
 * checking is inherited from the base.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class MedicalUniqueIdentifierMustNotBeEmptyWhenApplicable : People.MedicalUniqueIdentifierMustNotBeEmptyWhenApplicableBase<Passenger>
    {
        public MedicalUniqueIdentifierMustNotBeEmptyWhenApplicable(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
