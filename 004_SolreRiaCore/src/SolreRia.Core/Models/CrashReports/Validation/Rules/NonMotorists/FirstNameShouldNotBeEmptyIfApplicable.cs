/*
 * Applies FirstNameShouldNotBeEmptyIfApplicableBase from the People namespace to NonMotorist. It
 * inherits every check and forwards only the metadata provider.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class FirstNameShouldNotBeEmptyIfApplicable : FirstNameShouldNotBeEmptyIfApplicableBase<NonMotorist>
    {
        public FirstNameShouldNotBeEmptyIfApplicable(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
