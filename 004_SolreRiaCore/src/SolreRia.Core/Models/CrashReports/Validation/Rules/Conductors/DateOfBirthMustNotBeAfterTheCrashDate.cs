/*
 * Applies DateOfBirthMustNotBeAfterTheCrashDateBase to Conductor records. The class adds no logic,
 * so any change to the check belongs in that base class.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class DateOfBirthMustNotBeAfterTheCrashDate
        : DateOfBirthMustNotBeAfterTheCrashDateBase<Conductor>
    {
        public DateOfBirthMustNotBeAfterTheCrashDate(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
