/*
 * Specializes LastNameMustBeNullIfUnknownBase for Conductor. The class adds no logic and forwards
 * the metadata provider unchanged to the base constructor.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class LastNameMustBeNullIfUnknown
        : LastNameMustBeNullIfUnknownBase<Conductor>
    {
        public LastNameMustBeNullIfUnknown(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
