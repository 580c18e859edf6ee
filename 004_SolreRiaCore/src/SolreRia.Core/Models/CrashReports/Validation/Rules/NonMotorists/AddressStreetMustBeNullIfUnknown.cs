/*
 * Specialises the People base rule that a street must be null when unknown to NonMotorist; the
 * checking comes from that base, and this class only forwards the metadata provider.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class AddressStreetMustBeNullIfUnknown : AddressStreetMustBeNullIfUnknownBase<NonMotorist>
    {
        public AddressStreetMustBeNullIfUnknown(IMetadataProvider<NonMotorist> metadataProvider)

            : base(metadataProvider)

        {
        }
    }
}
