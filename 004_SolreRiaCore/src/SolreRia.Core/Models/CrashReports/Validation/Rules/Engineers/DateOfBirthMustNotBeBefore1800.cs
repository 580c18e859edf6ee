/*
 * Specializes DateOfBirthMustNotBeBefore1800Base for Engineer. All checking is inherited, and the
 * constructor only forwards the metadata provider.
 */
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers;

public class DateOfBirthMustNotBeBefore1800 : DateOfBirthMustNotBeBefore1800Base<Engineer>
{
    public DateOfBirthMustNotBeBefore1800(IMetadataProvider<Engineer> metadataProvider) : base(metadataProvider)
    {
    }
}
