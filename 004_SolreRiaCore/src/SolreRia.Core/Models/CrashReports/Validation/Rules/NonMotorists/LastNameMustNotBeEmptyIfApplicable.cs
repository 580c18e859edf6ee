/*
 * Applies LastNameMustNotBeEmptyIfApplicableBase from the People namespace to NonMotorist. It
 * inherits all checks and forwards only the metadata provider.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class LastNameMustNotBeEmptyIfApplicable : LastNameMustNotBeEmptyIfApplicableBase<NonMotorist>
    {
        public LastNameMustNotBeEmptyIfApplicable(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
