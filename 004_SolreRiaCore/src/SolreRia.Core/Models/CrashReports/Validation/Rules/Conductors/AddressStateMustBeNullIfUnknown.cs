/*
 * Binds AddressStateMustBeNullIfUnknownBase to Conductor records. The whole check comes from that
 * base class, and the constructor only forwards the metadata provider.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class AddressStateMustBeNullIfUnknown
        : AddressStateMustBeNullIfUnknownBase<Conductor>
    {
        public AddressStateMustBeNullIfUnknown(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
