/*
 * Applies InjuryStatusMustNotBeEmptyBase to Conductor records. All of the checking comes from that
 * base class, which gets the metadata provider.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class InjuryStatusMustNotBeEmpty
        : InjuryStatusMustNotBeEmptyBase<Conductor>
    {
        public InjuryStatusMustNotBeEmpty(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
