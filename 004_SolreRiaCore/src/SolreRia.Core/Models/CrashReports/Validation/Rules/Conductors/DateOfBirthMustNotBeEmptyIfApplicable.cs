/*
 * Specializes DateOfBirthMustNotBeEmptyIfApplicableBase for Conductor. All of the checking lives
 * in the base, which receives the metadata provider unchanged.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class DateOfBirthMustNotBeEmptyIfApplicable
        : DateOfBirthMustNotBeEmptyIfApplicableBase<Conductor>
    {
        public DateOfBirthMustNotBeEmptyIfApplicable(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
