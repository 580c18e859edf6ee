/*
 * Applies MiddleNameMustBeNullIfUnknownBase from the People namespace to NonMotorist. All checking
 * is inherited, and only the metadata provider is forwarded.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class MiddleNameMustBeNullIfUnknown : MiddleNameMustBeNullIfUnknownBase<NonMotorist>
    {
        public MiddleNameMustBeNullIfUnknown(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
