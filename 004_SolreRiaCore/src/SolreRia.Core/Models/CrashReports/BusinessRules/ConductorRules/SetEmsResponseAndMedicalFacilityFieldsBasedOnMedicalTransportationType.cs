using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConductorRules;

/// <summary>
/// If <see cref="Conductor.MedicalTransportationType"/> is <see cref="MedicalTransportationType.Type.Unknown"/>, then 
/// all EMS Response and Medical Facility Receiving Patient fields are forced to Unknown.
/// If <see cref="Conductor.MedicalTransportationType"/> is <see cref="MedicalTransportationType.Type.No"/>, then the Medical Facility Receiving Patient
/// field is forced to Not Applicable.
/// If <see cref="Conductor.MedicalTransportationType"/> is anything other than <see cref="MedicalTransportationType.Type.EmergencyMedicalService"/>, 
/// then the EMS Response fields are forced to Not Applicable.
/// </summary>
public class SetEmsResponseAndMedicalFacilityFieldsBasedOnMedicalTransportationType : CrashReportChildBusinessRuleBase<Conductor>
{
	public SetEmsResponseAndMedicalFacilityFieldsBasedOnMedicalTransportationType(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Conductor.MedicalTransportationType)) { }

	protected override void ApplyRule(Conductor model, ReferenceDataFilter referenceData)
	{
		// With no transportation type, every EMS and facility field is left as entered.
		if (model.MedicalTransportationType == null)
		{
			return;
		}

		if (model.MedicalTransportationType.IsUnknown)
		{
			model.EmsResponseAgency = referenceData.GetUnknown<EmergencyMedicalService>();
			model.EmsResponseAgencyDescription = null;

			model.IsEmsResponseRunNumberUnknown = true;
			model.EmsResponseRunNumber = null;

			model.MedicalFacilityReceivingPatient = referenceData.GetUnknown<MedicalFacility>();
			model.MedicalFacilityReceivingPatientDescription = null;

			// Returning here keeps the Not Applicable branches below from overwriting the Unknown
			// values just set.
			return;
		}

		if (model.MedicalTransportationType.IsNo)
		{
			model.MedicalFacilityReceivingPatient = referenceData.GetNotApplicable<MedicalFacility>();
			model.MedicalFacilityReceivingPatientDescription = null;
		}
		else if (model.MedicalFacilityReceivingPatient?.IsNotApplicable == true)
		{
			// This clears a Not Applicable facility left from an earlier No, so a real facility
			// must be picked.
			model.MedicalFacilityReceivingPatient = null;
		}

		if (!model.MedicalTransportationType.IsEmergencyMedicalService)
		{
			model.EmsResponseAgency = referenceData.GetNotApplicable<EmergencyMedicalService>();
			model.EmsResponseAgencyDescription = null;

			// Setting the flag to false drops an Unknown run-number flag left from an earlier
			// Unknown type.
			model.IsEmsResponseRunNumberUnknown = false;
			model.EmsResponseRunNumber = null;

			// Returning here skips the clearing below, which would otherwise undo the Not
			// Applicable agency just set.
			return;
		}

		if(model.EmsResponseAgency?.IsNotApplicable == true)
		{
			// Only an Emergency Medical Service type reaches this point, and a leftover Not
			// Applicable agency is cleared so one must be chosen.
			model.EmsResponseAgency = null;
		}
	}
}
