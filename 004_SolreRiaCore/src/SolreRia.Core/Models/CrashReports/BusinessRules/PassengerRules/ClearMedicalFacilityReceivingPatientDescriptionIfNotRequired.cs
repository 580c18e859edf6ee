/*
 * Removes a passenger's receiving medical facility description unless a facility is chosen and its
 * reference entry requires a description.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.PassengerRules
{
    public class ClearMedicalFacilityReceivingPatientDescriptionIfNotRequired :
        CrashReportChildBusinessRuleBase<Passenger>
    {
        public ClearMedicalFacilityReceivingPatientDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Passenger.MedicalFacilityReceivingPatient))
        {
        }

        protected override void ApplyRule(Passenger model, ReferenceDataFilter referenceData)
        {
            // A null facility and a facility entry without RequiresDescription both lead to the
            // text being cleared, so it never outlives the facility it explains.
            if (model.MedicalFacilityReceivingPatient == null || !model.MedicalFacilityReceivingPatient.RequiresDescription)
            {
                model.MedicalFacilityReceivingPatientDescription = null;
            }
        }
    }
}
