/*
 * Applies EthnicityMustNotBeEmptyBase from the People namespace to NonMotorist. The class adds
 * nothing but a constructor that forwards the metadata provider.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class EthnicityMustNotBeEmptyIfApplicable : EthnicityMustNotBeEmptyBase<NonMotorist>
    {
        public EthnicityMustNotBeEmptyIfApplicable(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
