/*
 * Applies FirstNameMustBeNullIfUnknownBase from the People namespace to NonMotorist. All checking
 * is inherited, and the constructor just forwards the metadata provider.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class FirstNameMustBeNullIfUnknown : FirstNameMustBeNullIfUnknownBase<NonMotorist>
    {
        public FirstNameMustBeNullIfUnknown(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
