/*
 * Specializes DateOfBirthMustNotBeAfterTheCrashDateBase for Engineer. The date comparison lives in
 * the base class, and this class only forwards the metadata provider.
 */
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers;

public class DateOfBirthMustNotBeAfterTheCrashDate : DateOfBirthMustNotBeAfterTheCrashDateBase<Engineer>
{
    public DateOfBirthMustNotBeAfterTheCrashDate(IMetadataProvider<Engineer> metadataProvider) : base(metadataProvider)
    {
    }
}
