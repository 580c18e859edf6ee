/*
 * Binds the People rule that a first name should not be empty when applicable to Driver, with all
 * checking done in the generic base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class FirstNameShouldNotBeEmptyIfApplicable : FirstNameShouldNotBeEmptyIfApplicableBase<Driver>
    {
        public FirstNameShouldNotBeEmptyIfApplicable(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
