/*
 * Specializes AddressPostalCodeMustBeNullIfUnknownBase for Engineer. The checking logic is
 * inherited, and the constructor only hands the metadata provider to the base class.
 */
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers;

public class AddressPostalCodeMustBeNullIfUnknown : AddressPostalCodeMustBeNullIfUnknownBase<Engineer>
{
    public AddressPostalCodeMustBeNullIfUnknown(IMetadataProvider<Engineer> metadataProvider) : base(metadataProvider)
    {
    }
}
