/*
 * Reuses MedicalFacilityReceivingPatientShouldMatchInjuryStatusBase for Engineer targets, and the
 * comparison itself lives entirely in the base class.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class MedicalFacilityReceivingPatientShouldMatchInjuryStatus : MedicalFacilityReceivingPatientShouldMatchInjuryStatusBase<Engineer>
    {
        /// <summary>
        /// The only dependency is the Engineer metadata provider, which is forwarded unchanged.
        /// </summary>
        public MedicalFacilityReceivingPatientShouldMatchInjuryStatus(IMetadataProvider<Engineer> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
