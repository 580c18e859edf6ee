/*
 * Drops the description of the medical facility receiving the driver when no facility is chosen,
 * or when the chosen facility does not require a description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

public class ClearMedicalFacilityReceivingPatientDescriptionIfNotRequired
    : CrashReportChildBusinessRuleBase<Driver>
{
    public ClearMedicalFacilityReceivingPatientDescriptionIfNotRequired(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache,
            nameof(Driver.MedicalFacilityReceivingPatient))
    {
    }

    protected override void ApplyRule(
        Driver model,
        ReferenceDataFilter referenceData)
    {
        // A null facility falls into the clearing branch without RequiresDescription being
        // touched.
        if (model.MedicalFacilityReceivingPatient == null
            || !model.MedicalFacilityReceivingPatient.RequiresDescription)
        {
            model.MedicalFacilityReceivingPatientDescription = null;
        }
    }
}
