/*
 * Applies the shared People lower-bound date-of-birth rule to Passenger and inherits all of its
 * checking.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class DateOfBirthMustNotBeBefore1800 : People.DateOfBirthMustNotBeBefore1800Base<Passenger>
    {
        public DateOfBirthMustNotBeBefore1800(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
