/*
 * Applies InjuryStatusMustNotBeEmptyBase from the People namespace to NonMotorist. All checks are
 * inherited, and only the metadata provider is forwarded.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class InjuryStatusMustNotBeEmpty : InjuryStatusMustNotBeEmptyBase<NonMotorist>
    {
        public InjuryStatusMustNotBeEmpty(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
