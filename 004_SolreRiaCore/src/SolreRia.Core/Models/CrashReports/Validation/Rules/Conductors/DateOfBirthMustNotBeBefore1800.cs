/*
 * Makes DateOfBirthMustNotBeBefore1800Base run against Conductor records. Its only code passes the
 * metadata provider straight to the base constructor.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class DateOfBirthMustNotBeBefore1800
        : DateOfBirthMustNotBeBefore1800Base<Conductor>
    {
        public DateOfBirthMustNotBeBefore1800(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
