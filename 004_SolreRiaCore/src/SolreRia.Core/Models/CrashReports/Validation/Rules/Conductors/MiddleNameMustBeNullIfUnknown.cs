/*
 * Applies MiddleNameMustBeNullIfUnknownBase to Conductor records. The class has no logic of its
 * own and forwards the metadata provider to the base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class MiddleNameMustBeNullIfUnknown
        : MiddleNameMustBeNullIfUnknownBase<Conductor>
    {
        public MiddleNameMustBeNullIfUnknown(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
