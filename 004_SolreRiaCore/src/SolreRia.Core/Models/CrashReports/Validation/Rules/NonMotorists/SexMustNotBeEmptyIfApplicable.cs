/*
 * Specializes SexMustNotBeEmptyBase for NonMotorist. All checking is inherited, and the
 * constructor only forwards the metadata provider.
 */
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists;

public class SexMustNotBeEmptyIfApplicable : SexMustNotBeEmptyBase<NonMotorist>
{
    public SexMustNotBeEmptyIfApplicable(IMetadataProvider<NonMotorist> metadataProvider) : base(metadataProvider)
    {
    }
}
