/*
 * Applies the shared People rule comparing the receiving facility with the injury status to
 * Passenger. It adds no logic of its own.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class MedicalFacilityReceivingPatientShouldMatchInjuryStatus : People.MedicalFacilityReceivingPatientShouldMatchInjuryStatusBase<Passenger>
    {
        public MedicalFacilityReceivingPatientShouldMatchInjuryStatus(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
