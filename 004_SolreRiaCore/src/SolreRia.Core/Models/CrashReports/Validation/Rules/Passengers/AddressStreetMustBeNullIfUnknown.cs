/*
 * Applies the shared People unknown-street rule to Passenger and forwards only the Passenger
 * metadata provider.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class AddressStreetMustBeNullIfUnknown : People.AddressStreetMustBeNullIfUnknownBase<Passenger>
    {
        public AddressStreetMustBeNullIfUnknown(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
