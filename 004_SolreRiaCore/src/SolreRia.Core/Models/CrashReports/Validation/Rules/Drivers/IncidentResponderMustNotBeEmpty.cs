/*
 * Applies the shared People incident-responder-must-not-be-empty rule to Driver; only the metadata
 * provider is forwarded.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class IncidentResponderMustNotBeEmpty : IncidentResponderMustNotBeEmptyBase<Driver>
    {
        public IncidentResponderMustNotBeEmpty(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
