/*
 * Applies the shared People rule for an applicable date of birth to Passenger. All checking is
 * inherited from the base.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class DateOfBirthMustNotBeEmptyIfApplicable : People.DateOfBirthMustNotBeEmptyIfApplicableBase<Passenger>
    {
        public DateOfBirthMustNotBeEmptyIfApplicable(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
