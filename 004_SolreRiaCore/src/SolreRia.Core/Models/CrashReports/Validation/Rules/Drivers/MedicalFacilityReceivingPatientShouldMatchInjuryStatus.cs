/*
 * Applies the shared person rule comparing the receiving medical facility with injury status to
 * drivers. All logic is in the generic base, which gets only the driver metadata provider.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class MedicalFacilityReceivingPatientShouldMatchInjuryStatus
		: MedicalFacilityReceivingPatientShouldMatchInjuryStatusBase<Driver>
	{
        public MedicalFacilityReceivingPatientShouldMatchInjuryStatus(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
