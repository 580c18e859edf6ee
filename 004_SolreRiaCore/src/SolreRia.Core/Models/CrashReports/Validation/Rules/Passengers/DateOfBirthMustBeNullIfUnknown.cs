/*
 * Applies the shared People unknown date-of-birth rule to Passenger and inherits all of its
 * checking.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class DateOfBirthMustBeNullIfUnknown : People.DateOfBirthMustBeNullIfUnknownBase<Passenger>
    {
        public DateOfBirthMustBeNullIfUnknown(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
