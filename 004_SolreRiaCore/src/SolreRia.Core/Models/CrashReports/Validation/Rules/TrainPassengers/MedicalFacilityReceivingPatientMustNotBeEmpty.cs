/*
 * Closes MedicalFacilityReceivingPatientMustNotBeEmptyBase over TrainPassenger; only the metadata
 * provider is forwarded, so every check is inherited from that base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class MedicalFacilityReceivingPatientMustNotBeEmpty :
		MedicalFacilityReceivingPatientMustNotBeEmptyBase<TrainPassenger>
	{
		public MedicalFacilityReceivingPatientMustNotBeEmpty(
			IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
