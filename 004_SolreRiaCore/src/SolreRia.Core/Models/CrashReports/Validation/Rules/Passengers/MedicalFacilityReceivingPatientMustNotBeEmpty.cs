/*
 * Applies the shared People empty receiving-facility rule to Passenger. It forwards only the
 * Passenger metadata provider.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class MedicalFacilityReceivingPatientMustNotBeEmpty : People.MedicalFacilityReceivingPatientMustNotBeEmptyBase<Passenger>
    {
        public MedicalFacilityReceivingPatientMustNotBeEmpty(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
