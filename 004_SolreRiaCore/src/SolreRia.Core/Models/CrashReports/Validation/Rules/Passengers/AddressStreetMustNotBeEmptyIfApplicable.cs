/*
 * Applies the shared People rule for an applicable street address to Passenger. All checking is
 * inherited from the base.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class AddressStreetMustNotBeEmptyIfApplicable : People.AddressStreetMustNotBeEmptyIfApplicableBase<Passenger>
    {
        public AddressStreetMustNotBeEmptyIfApplicable(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
