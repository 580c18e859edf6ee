/*
 * Specializes DateOfBirthMustNotBeEmptyIfApplicableBase for Engineer. The base class does the
 * checking, and this class passes it the engineer metadata provider.
 */
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers;

public class DateOfBirthMustNotBeEmptyIfApplicable : DateOfBirthMustNotBeEmptyIfApplicableBase<Engineer>
{
    public DateOfBirthMustNotBeEmptyIfApplicable(IMetadataProvider<Engineer> metadataProvider) : base(metadataProvider)
    {
    }
}
