/*
 * Applies the shared People empty incident responder rule to Passenger and inherits all of its
 * checking.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class IncidentResponderMustNotBeEmpty : People.IncidentResponderMustNotBeEmptyBase<Passenger>
    {
        public IncidentResponderMustNotBeEmpty(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
