/*
 * Applies the shared person rule for a name suffix marked unknown to Conductor. All behavior comes
 * from the generic base class.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors;

public class NameSuffixMustBeNullIfUnknown : NameSuffixMustBeNullIfUnknownBase<Conductor>
{
    public NameSuffixMustBeNullIfUnknown(IMetadataProvider<Conductor> metadataProvider)
        : base(metadataProvider)
    {
    }
}
