/*
 * Specialises the People base rule that a date of birth must not be before 1800 to NonMotorist;
 * all checking comes from that base, and the constructor only forwards the metadata provider.
 */
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class DateOfBirthMustNotBeBefore1800 : DateOfBirthMustNotBeBefore1800Base<NonMotorist>
    {
        public DateOfBirthMustNotBeBefore1800(IMetadataProvider<NonMotorist> metadataProvider)

            : base(metadataProvider)

        {
        }
    }
}
