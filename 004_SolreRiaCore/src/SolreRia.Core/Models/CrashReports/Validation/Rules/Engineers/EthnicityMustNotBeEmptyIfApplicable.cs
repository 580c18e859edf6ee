/*
 * Specializes EthnicityMustNotBeEmptyBase for Engineer. All checking is inherited, and the
 * constructor only forwards the metadata provider.
 */
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers;

public class EthnicityMustNotBeEmptyIfApplicable : EthnicityMustNotBeEmptyBase<Engineer>
{
    public EthnicityMustNotBeEmptyIfApplicable(IMetadataProvider<Engineer> metadataProvider) : base(metadataProvider)
    {
    }
}
