/*
 * Applies EthnicityMustNotBeEmptyBase to Conductor records under this class name. The constructor
 * only hands the metadata provider to that base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class EthnicityMustNotBeEmptyIfApplicable
        : EthnicityMustNotBeEmptyBase<Conductor>
    {
        public EthnicityMustNotBeEmptyIfApplicable(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
