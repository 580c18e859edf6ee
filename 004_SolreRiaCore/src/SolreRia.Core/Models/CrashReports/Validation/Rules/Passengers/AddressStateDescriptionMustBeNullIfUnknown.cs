/*
 * Applies the shared People rule for an unknown address state description to Passenger. It adds no
 * logic of its own.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class AddressStateDescriptionMustBeNullIfUnknown : People.AddressStateDescriptionMustBeNullIfUnknownBase<Passenger>
    {
        public AddressStateDescriptionMustBeNullIfUnknown(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
