/*
 * Applies the shared People rule for an applicable last name to Passenger. All checking is
 * inherited from the base.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class LastNameMustNotBeEmptyIfApplicable : People.LastNameMustNotBeEmptyIfApplicableBase<Passenger>
    {
        public LastNameMustNotBeEmptyIfApplicable(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
