/*
 * Applies the shared People rule for an applicable age to Passenger and inherits all of its
 * checking.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class AgeMustNotBeEmptyIfApplicable : People.AgeMustNotBeEmptyIfApplicableBase<Passenger>
    {
        public AgeMustNotBeEmptyIfApplicable(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
