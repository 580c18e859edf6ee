/*
 * Drops a TrainPassenger's MedicalFacilityReceivingPatientDescription unless the selected
 * receiving facility reference entry needs a description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainPassengerRules
{
    public class ClearMedicalFacilityReceivingPatientDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<TrainPassenger>
    {
        public ClearMedicalFacilityReceivingPatientDescriptionIfNotRequired(ECrash.Core.Models.ReferenceData.IReferenceDataCache referenceDataCache) : base(referenceDataCache, new string[] { "MedicalFacilityReceivingPatient" })
        {
        }
        protected override void ApplyRule(TrainPassenger model, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData)
        {
            // A null facility counts as not needing a description, so clearing the facility, or
            // switching to an entry without that need, removes the text.
            if (model.MedicalFacilityReceivingPatient == null || !model.MedicalFacilityReceivingPatient.RequiresDescription)
            {
                model.MedicalFacilityReceivingPatientDescription = null;
            }
        }
    }
}
