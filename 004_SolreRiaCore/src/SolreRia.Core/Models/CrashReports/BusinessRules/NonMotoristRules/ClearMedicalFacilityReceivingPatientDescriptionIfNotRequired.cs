/*
 * Removes a non-motorist's receiving medical facility description unless a facility is chosen and
 * its reference entry requires a description.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.NonMotoristRules
{
    public class ClearMedicalFacilityReceivingPatientDescriptionIfNotRequired :
        CrashReportChildBusinessRuleBase<NonMotorist>
    {
        public ClearMedicalFacilityReceivingPatientDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(NonMotorist.MedicalFacilityReceivingPatient))
        {
        }

        protected override void ApplyRule(NonMotorist model, ReferenceDataFilter referenceData)
        {
            // A null facility, or a facility entry such as an Unknown or Not Applicable value that
            // lacks RequiresDescription, both lead to the text being cleared.
            if (model.MedicalFacilityReceivingPatient == null || !model.MedicalFacilityReceivingPatient.RequiresDescription)
            {
                model.MedicalFacilityReceivingPatientDescription = null;
            }
        }
    }
}
