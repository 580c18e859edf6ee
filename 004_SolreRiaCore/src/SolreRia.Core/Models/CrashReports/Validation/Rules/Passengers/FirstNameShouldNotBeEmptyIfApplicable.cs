/*
 * Applies the shared People rule for an applicable first name to Passenger. All checking is
 * inherited from the base.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class FirstNameShouldNotBeEmptyIfApplicable : People.FirstNameShouldNotBeEmptyIfApplicableBase<Passenger>
    {
        public FirstNameShouldNotBeEmptyIfApplicable(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
