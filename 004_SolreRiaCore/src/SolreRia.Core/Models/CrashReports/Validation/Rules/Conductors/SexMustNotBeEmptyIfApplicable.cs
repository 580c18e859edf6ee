/*
 * Applies the shared sex-not-empty person rule to Conductor. The generic base class carries all
 * the behavior.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors;

public class SexMustNotBeEmptyIfApplicable : SexMustNotBeEmptyBase<Conductor>
{
    public SexMustNotBeEmptyIfApplicable(IMetadataProvider<Conductor> metadataProvider)
        : base(metadataProvider)
    {
    }
}
