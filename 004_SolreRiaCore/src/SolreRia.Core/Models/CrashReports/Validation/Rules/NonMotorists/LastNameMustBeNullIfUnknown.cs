/*
 * Applies LastNameMustBeNullIfUnknownBase from the People namespace to NonMotorist. The
 * constructor forwards the metadata provider, and nothing else changes.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class LastNameMustBeNullIfUnknown : LastNameMustBeNullIfUnknownBase<NonMotorist>
    {
        public LastNameMustBeNullIfUnknown(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
