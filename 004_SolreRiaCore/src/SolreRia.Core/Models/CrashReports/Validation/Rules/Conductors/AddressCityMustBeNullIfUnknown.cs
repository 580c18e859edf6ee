/*
 * Binds the shared AddressCityMustBeNullIfUnknownBase check to Conductor records, adding no logic
 * and passing the metadata provider straight to the base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class AddressCityMustBeNullIfUnknown
        : AddressCityMustBeNullIfUnknownBase<Conductor>
    {
        public AddressCityMustBeNullIfUnknown(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
