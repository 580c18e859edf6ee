/*
 * Specializes FirstNameMustBeNullIfUnknownBase for Engineer. All checking is inherited, and the
 * constructor only forwards the metadata provider.
 */
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers;

public class FirstNameMustBeNullIfUnknown : FirstNameMustBeNullIfUnknownBase<Engineer>
{
    public FirstNameMustBeNullIfUnknown(IMetadataProvider<Engineer> metadataProvider) : base(metadataProvider)
    {
    }
}
