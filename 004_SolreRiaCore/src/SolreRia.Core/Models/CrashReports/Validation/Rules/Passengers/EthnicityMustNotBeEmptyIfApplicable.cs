/*
 * Applies the shared People ethnicity rule to Passenger. It adds nothing beyond forwarding the
 * Passenger metadata provider.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class EthnicityMustNotBeEmptyIfApplicable : People.EthnicityMustNotBeEmptyBase<Passenger>
    {
        public EthnicityMustNotBeEmptyIfApplicable(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
