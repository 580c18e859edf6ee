/*
 * Makes FirstNameShouldNotBeEmptyIfApplicableBase run against Conductor records. Nothing is added
 * beyond forwarding the metadata provider to the base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class FirstNameShouldNotBeEmptyIfApplicable
        : FirstNameShouldNotBeEmptyIfApplicableBase<Conductor>
    {
        public FirstNameShouldNotBeEmptyIfApplicable(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
