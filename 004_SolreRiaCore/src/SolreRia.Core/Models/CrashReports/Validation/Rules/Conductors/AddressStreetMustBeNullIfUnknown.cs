/*
 * Specializes AddressStreetMustBeNullIfUnknownBase for Conductor. The base class holds all of the
 * checking and receives the metadata provider unchanged.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class AddressStreetMustBeNullIfUnknown
        : AddressStreetMustBeNullIfUnknownBase<Conductor>
    {
        public AddressStreetMustBeNullIfUnknown(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
