/*
 * Specializes AddressPostalCodeMustBeNullIfUnknownBase for Conductor. The constructor only
 * forwards the metadata provider, so the base class decides every outcome.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class AddressPostalCodeMustBeNullIfUnknown
        : AddressPostalCodeMustBeNullIfUnknownBase<Conductor>
    {
        public AddressPostalCodeMustBeNullIfUnknown(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
