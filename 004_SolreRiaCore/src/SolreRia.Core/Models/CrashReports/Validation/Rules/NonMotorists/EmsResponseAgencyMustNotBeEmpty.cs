/*
 * Applies EmsResponseAgencyMustNotBeEmptyBase from the People namespace to NonMotorist. The
 * constructor only forwards the metadata provider, and all checking is inherited.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class EmsResponseAgencyMustNotBeEmpty : EmsResponseAgencyMustNotBeEmptyBase<NonMotorist>
    {
        public EmsResponseAgencyMustNotBeEmpty(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
