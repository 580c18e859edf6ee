/*
 * Specializes AgeMustNotBeEmptyIfApplicableBase for Conductor. The class has no logic of its own
 * and only forwards the metadata provider.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class AgeMustNotBeEmptyIfApplicable
        : AgeMustNotBeEmptyIfApplicableBase<Conductor>
    {
        public AgeMustNotBeEmptyIfApplicable(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
