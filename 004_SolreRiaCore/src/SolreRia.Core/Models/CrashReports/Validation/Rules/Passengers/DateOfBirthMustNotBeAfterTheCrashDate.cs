/*
 * Applies the shared People rule comparing date of birth with the crash date to Passenger. It adds
 * no logic of its own.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class DateOfBirthMustNotBeAfterTheCrashDate : People.DateOfBirthMustNotBeAfterTheCrashDateBase<Passenger>
    {
        public DateOfBirthMustNotBeAfterTheCrashDate(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
