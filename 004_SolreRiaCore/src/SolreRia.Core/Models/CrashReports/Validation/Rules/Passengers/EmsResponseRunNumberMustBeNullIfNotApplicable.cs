/*
 * Applies the shared People rule for an EMS run number that does not apply to Passenger. It adds
 * no logic of its own.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class EmsResponseRunNumberMustBeNullIfNotApplicable : People.EmsResponseRunNumberMustBeNullIfNotApplicableBase<Passenger>
    {
        public EmsResponseRunNumberMustBeNullIfNotApplicable(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
