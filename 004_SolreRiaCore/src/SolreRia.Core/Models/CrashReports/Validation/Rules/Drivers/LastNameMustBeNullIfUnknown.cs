/*
 * Binds the People rule that a last name must be null when unknown to Driver; all logic is in the
 * generic base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class LastNameMustBeNullIfUnknown : LastNameMustBeNullIfUnknownBase<Driver>
    {
        public LastNameMustBeNullIfUnknown(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
