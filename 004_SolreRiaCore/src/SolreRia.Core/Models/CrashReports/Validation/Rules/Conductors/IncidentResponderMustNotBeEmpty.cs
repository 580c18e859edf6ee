/*
 * Binds IncidentResponderMustNotBeEmptyBase to Conductor records. The class contains only a
 * constructor that passes the metadata provider to the base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class IncidentResponderMustNotBeEmpty
        : IncidentResponderMustNotBeEmptyBase<Conductor>
    {
        public IncidentResponderMustNotBeEmpty(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
