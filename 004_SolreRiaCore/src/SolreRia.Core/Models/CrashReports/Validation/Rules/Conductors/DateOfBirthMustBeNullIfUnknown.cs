/*
 * Binds DateOfBirthMustBeNullIfUnknownBase to Conductor records. The constructor hands the
 * metadata provider to the base, which does all of the checking.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class DateOfBirthMustBeNullIfUnknown
        : DateOfBirthMustBeNullIfUnknownBase<Conductor>
    {
        public DateOfBirthMustBeNullIfUnknown(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
