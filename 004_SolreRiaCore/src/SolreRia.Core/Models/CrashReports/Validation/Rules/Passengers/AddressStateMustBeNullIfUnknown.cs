/*
 * Applies the shared People unknown-address-state rule to Passenger and forwards only the
 * Passenger metadata provider.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class AddressStateMustBeNullIfUnknown : People.AddressStateMustBeNullIfUnknownBase<Passenger>
    {
        public AddressStateMustBeNullIfUnknown(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
