/*
 * Binds the People rule that a last name must not be empty when applicable to Driver, forwarding
 * only the metadata provider.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class LastNameMustNotBeEmptyIfApplicable : LastNameMustNotBeEmptyIfApplicableBase<Driver>
    {
        public LastNameMustNotBeEmptyIfApplicable(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
