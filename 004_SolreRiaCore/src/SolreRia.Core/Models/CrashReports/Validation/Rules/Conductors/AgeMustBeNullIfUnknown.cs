/*
 * Applies AgeMustBeNullIfUnknownBase to Conductor records. All of the checking comes from that
 * base class, which receives the metadata provider unchanged.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class AgeMustBeNullIfUnknown
        : AgeMustBeNullIfUnknownBase<Conductor>
    {
        public AgeMustBeNullIfUnknown(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
