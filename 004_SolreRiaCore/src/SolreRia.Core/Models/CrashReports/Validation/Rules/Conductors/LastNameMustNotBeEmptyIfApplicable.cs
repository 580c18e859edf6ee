/*
 * Makes LastNameMustNotBeEmptyIfApplicableBase run against Conductor records. The base class holds
 * the whole check and receives the metadata provider as given.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class LastNameMustNotBeEmptyIfApplicable
        : LastNameMustNotBeEmptyIfApplicableBase<Conductor>
    {
        public LastNameMustNotBeEmptyIfApplicable(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
