/*
 * Specialises the People base rule that a date of birth must not fall after the crash date to
 * NonMotorist; only the metadata provider is forwarded, and all checking comes from that base.
 */
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class DateOfBirthMustNotBeAfterTheCrashDateIfApplicable : DateOfBirthMustNotBeAfterTheCrashDateBase<NonMotorist>
    {
        public DateOfBirthMustNotBeAfterTheCrashDateIfApplicable(IMetadataProvider<NonMotorist> metadataProvider)

            : base(metadataProvider)

        {
        }
    }
}
