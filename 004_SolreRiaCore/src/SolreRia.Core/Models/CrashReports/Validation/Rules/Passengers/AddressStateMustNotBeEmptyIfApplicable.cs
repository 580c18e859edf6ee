/*
 * Applies the shared People rule for an applicable address state to Passenger. All checking is
 * inherited from the base.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class AddressStateMustNotBeEmptyIfApplicable : People.AddressStateMustNotBeEmptyIfApplicableBase<Passenger>
    {
        public AddressStateMustNotBeEmptyIfApplicable(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
