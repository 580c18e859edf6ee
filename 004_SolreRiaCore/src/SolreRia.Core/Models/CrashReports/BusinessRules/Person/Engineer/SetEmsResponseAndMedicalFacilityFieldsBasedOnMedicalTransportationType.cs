/*
 * Aligns an engineer's EMS and receiving-facility fields with the chosen medical transportation
 * type. An Unknown type marks the agency, the facility and the run number unknown. A No type makes
 * the facility not applicable, and any type other than EMS makes the agency not applicable and
 * clears the run number. Not-applicable placeholders left from an earlier choice are reset to null
 * so a real value can be picked.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.EngineerRules;

public class SetEmsResponseAndMedicalFacilityFieldsBasedOnMedicalTransportationType
    : CrashReportChildBusinessRuleBase<Engineer>
{
    public SetEmsResponseAndMedicalFacilityFieldsBasedOnMedicalTransportationType(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Engineer.MedicalTransportationType))
    {
    }

    protected override void ApplyRule(
        Engineer model,
        ReferenceDataFilter referenceData)
    {
        // With no type chosen, every related field is left as it is.
        if (model.MedicalTransportationType == null)
        {
            return;
        }

        if (model.MedicalTransportationType.IsUnknown)
        {
            model.EmsResponseAgency = referenceData
                .GetUnknown<EmergencyMedicalService>();

            model.EmsResponseAgencyDescription = null;
            model.IsEmsResponseRunNumberUnknown = true;
            model.EmsResponseRunNumber = null;

            model.MedicalFacilityReceivingPatient =
                referenceData.GetUnknown<MedicalFacility>();

            model.MedicalFacilityReceivingPatientDescription = null;

            // Returning here stops the non-EMS branch below from replacing the unknown agency with
            // a not-applicable one.
            return;
        }
        else if (model.MedicalTransportationType.IsNo)
        {
            model.MedicalFacilityReceivingPatient = referenceData
                .GetNotApplicable<MedicalFacility>();

            model.MedicalFacilityReceivingPatientDescription = null;
        }
        else if (model.MedicalFacilityReceivingPatient?.IsNotApplicable == true)
        {
            model.MedicalFacilityReceivingPatient = null;
        }

        // This test runs for No and every other non-unknown type, independent of the facility
        // branch above.
        if (model.MedicalTransportationType.IsEmergencyMedicalService)
        {
            if (model.EmsResponseAgency?.IsNotApplicable == true)
            {
                model.EmsResponseAgency = null;
            }
        }
        else
        {
            model.EmsResponseAgency = referenceData
                .GetNotApplicable<EmergencyMedicalService>();

            model.EmsResponseAgencyDescription = null;
            // Unlike the Unknown branch, this resets the run-number flag to false.
            model.IsEmsResponseRunNumberUnknown = false;
            model.EmsResponseRunNumber = null;
        }
    }
}
