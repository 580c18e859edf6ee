using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.PassengerRules
{
    public class SetEmsResponseAndMedicalFacilityFieldsBasedOnMedicalTransportationType : CrashReportChildBusinessRuleBase<Passenger>
    {
        public SetEmsResponseAndMedicalFacilityFieldsBasedOnMedicalTransportationType(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Passenger.MedicalTransportationType))
        {
        }

        protected override void ApplyRule(Passenger model, ReferenceDataFilter referenceData)
        {
            // With no transportation type nothing is set or cleared, so any Unknown or Not
            // Applicable values already present stay as they are.
            if (model.MedicalTransportationType == null)
            {
                return;
            }

            // If the Medical Transportation Type has been set to Unknown, populate the EmsResponseAgency and MedicalFacilityReceivingPatient as Unknown as these cannot be set to Unknown until it is indicated whether the passenger was transported
            if (model.MedicalTransportationType.IsUnknown)
            {
                model.EmsResponseAgency = referenceData.GetUnknown<EmergencyMedicalService>();
                model.EmsResponseAgencyDescription = null;
                model.IsEmsResponseRunNumberUnknown = true;
                model.EmsResponseRunNumber = null;
                model.MedicalFacilityReceivingPatient = referenceData.GetUnknown<MedicalFacility>();
                model.MedicalFacilityReceivingPatientDescription = null;
                // This return stops the EMS step below from replacing or clearing the Unknown
                // agency and run number flag set here.
                return;
            }
            // If the passenger has NOT been transported, set the MedicalFacilityReceivingPatient to Not Applicable
            else if (model.MedicalTransportationType.IsNo)
            {
                model.MedicalFacilityReceivingPatient = referenceData.GetNotApplicable<MedicalFacility>();
                model.MedicalFacilityReceivingPatientDescription = null;
            }
            // If the Medical Transportation Type no longer indicates the passenger was NOT transported, clear the MFRP field if it was set to Not Applicable
            else if (model.MedicalFacilityReceivingPatient?.IsNotApplicable ?? false)
            {
                model.MedicalFacilityReceivingPatient = null;
            }

            // If the passenger was NOT transported by EMS, populate the ERA and related fields with Not Applicable
            if (!model.MedicalTransportationType.IsEmergencyMedicalService)
            {
                model.EmsResponseAgency = referenceData.GetNotApplicable<EmergencyMedicalService>();
                model.EmsResponseAgencyDescription = null;
                // Unlike the Unknown branch, the flag goes false here. For example, with type No
                // and not EMS, facility and agency both become Not Applicable.
                model.IsEmsResponseRunNumberUnknown = false;
                model.EmsResponseRunNumber = null;
            }
            // If the Medical Transportation Type no longer indicates the passenger was NOT transported, clear the EMS Response Agency field if it was set to Not Applicable
            else if (model.EmsResponseAgency?.IsNotApplicable ?? false)
            {
                model.EmsResponseAgency = null;
            }
        }
    }
}
