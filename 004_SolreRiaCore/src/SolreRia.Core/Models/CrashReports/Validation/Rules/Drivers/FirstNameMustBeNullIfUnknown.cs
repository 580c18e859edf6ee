/*
 * Binds the People rule that a first name must be null when unknown to Driver; all the logic is in
 * the generic base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class FirstNameMustBeNullIfUnknown : FirstNameMustBeNullIfUnknownBase<Driver>
    {
        public FirstNameMustBeNullIfUnknown(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
