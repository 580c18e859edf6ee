/*
 * Applies MedicalFacilityReceivingPatientShouldMatchInjuryStatusBase from the People namespace to
 * NonMotorist. Whatever it checks is inherited, and the constructor only forwards the metadata
 * provider.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class MedicalFacilityReceivingPatientShouldMatchInjuryStatus : MedicalFacilityReceivingPatientShouldMatchInjuryStatusBase<NonMotorist>
    {
        public MedicalFacilityReceivingPatientShouldMatchInjuryStatus(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
