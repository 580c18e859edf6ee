/*
 * Applies the shared race-not-empty person rule to Conductor through its generic base class, which
 * holds all the behavior.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors;

public class RaceMustNotBeEmptyIfApplicable : RaceMustNotBeEmptyBase<Conductor>
{
    public RaceMustNotBeEmptyIfApplicable(IMetadataProvider<Conductor> metadataProvider)
        : base (metadataProvider)
    {
    }
}
