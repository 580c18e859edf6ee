namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainPassengerRules
{
    /// <summary>
    /// Derives the EMS agency, run number and receiving facility from how the patient was
    /// transported.
    /// </summary>
    public class SetEmsResponseAndMedicalFacilityFieldsBasedOnMedicalTransportationType : CrashReportChildBusinessRuleBase<TrainPassenger>
    {
        public SetEmsResponseAndMedicalFacilityFieldsBasedOnMedicalTransportationType(ECrash.Core.Models.ReferenceData.IReferenceDataCache referenceDataCache) : base(referenceDataCache, new string[]
        {
            "MedicalTransportationType"
        })
        {
        }
        protected override void ApplyRule(TrainPassenger model, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData)
        {
            // Nothing is derived until a transportation type is chosen.
            if (model.MedicalTransportationType == null)
            {
                return;
            }
            // if the PATIENT WAS TRANSPORTED BY = UNKNOWN, clear the AGENCY description, clear the RUN and check IS UNKNOWN, clear the HOSPITAL description, set the AGENCY and FACILITY value to UNKNOWN
            if (model.MedicalTransportationType.IsUnknown)
            {
                model.EmsResponseAgency = referenceData.GetUnknown<Models.CrashReports.ReferenceData.EmergencyMedicalService>();
                model.EmsResponseAgencyDescription = null;
                model.IsEmsResponseRunNumberUnknown = true;
                model.EmsResponseRunNumber = null;
                model.MedicalFacilityReceivingPatient = referenceData.GetUnknown<Models.CrashReports.ReferenceData.MedicalFacility>();
                model.MedicalFacilityReceivingPatientDescription = null;
                // Returning here skips the NotApplicable handling below, so Unknown always yields
                // Unknown for both the agency and the facility.
                return;
            }
            // if the PATIENT WAS TRANSPORTED BY = No, hospital value = No, clear hospital description
            if (model.MedicalTransportationType.IsNo)
            {
                model.MedicalFacilityReceivingPatient = referenceData.GetNotApplicable<Models.CrashReports.ReferenceData.MedicalFacility>();
                model.MedicalFacilityReceivingPatientDescription = null;
            }
            else if (model.MedicalFacilityReceivingPatient?.IsNotApplicable == true)
            {
                model.MedicalFacilityReceivingPatient = null;
            }
            // if PATIENT WAS TRANSPORTED BY != Emergency Medical Service (NOT ems OR P – Police or Fire Department), clear the agency description, set the AGENCY and RUN value to NOT APPLICABLE, clear the RUN field
            if (!model.MedicalTransportationType.IsEmergencyMedicalService)
            {
                model.EmsResponseAgency = referenceData.GetNotApplicable<Models.CrashReports.ReferenceData.EmergencyMedicalService>();
                model.EmsResponseAgencyDescription = null;
                // The run number is not applicable rather than unknown, so the unknown flag is
                // reset.
                model.IsEmsResponseRunNumberUnknown = false;
                model.EmsResponseRunNumber = null;
            }
            else if (model.EmsResponseAgency?.IsNotApplicable == true)
            {
                // Same undo for the agency. For example, choosing No and then an emergency medical
                // service leaves both the agency and the facility null.
                model.EmsResponseAgency = null;
            }
        }
    }
}
