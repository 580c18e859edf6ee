/*
 * Applies IncidentResponderMustNotBeEmptyBase from the People namespace to NonMotorist. It
 * inherits all checking and only forwards the metadata provider.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class IncidentResponderMustNotBeEmpty : IncidentResponderMustNotBeEmptyBase<NonMotorist>
    {
        public IncidentResponderMustNotBeEmpty(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
