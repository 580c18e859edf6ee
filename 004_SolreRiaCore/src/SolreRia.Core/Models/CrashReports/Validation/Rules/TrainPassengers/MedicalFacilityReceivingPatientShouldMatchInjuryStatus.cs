/*
 * Closes MedicalFacilityReceivingPatientShouldMatchInjuryStatusBase over TrainPassenger; the
 * comparison between the two fields happens in that base, this class only forwards the provider.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class MedicalFacilityReceivingPatientShouldMatchInjuryStatus :
		MedicalFacilityReceivingPatientShouldMatchInjuryStatusBase<TrainPassenger>
	{
		public MedicalFacilityReceivingPatientShouldMatchInjuryStatus(
			IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
