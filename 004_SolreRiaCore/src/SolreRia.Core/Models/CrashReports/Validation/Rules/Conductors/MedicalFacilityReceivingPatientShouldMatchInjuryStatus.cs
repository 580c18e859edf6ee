/*
 * Applies MedicalFacilityReceivingPatientShouldMatchInjuryStatusBase to Conductor records. The
 * class has no logic of its own, and the metadata provider goes unchanged to the base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class MedicalFacilityReceivingPatientShouldMatchInjuryStatus
        : MedicalFacilityReceivingPatientShouldMatchInjuryStatusBase<Conductor>
    {
        public MedicalFacilityReceivingPatientShouldMatchInjuryStatus(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
