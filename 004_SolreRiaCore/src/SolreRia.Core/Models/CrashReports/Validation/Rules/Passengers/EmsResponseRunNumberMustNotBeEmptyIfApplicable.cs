/*
 * Applies the shared People rule for an applicable EMS run number to Passenger. It forwards only
 * the Passenger metadata provider.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class EmsResponseRunNumberMustNotBeEmptyIfApplicable : People.EmsResponseRunNumberMustNotBeEmptyIfApplicableBase<Passenger>
    {
        public EmsResponseRunNumberMustNotBeEmptyIfApplicable(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
