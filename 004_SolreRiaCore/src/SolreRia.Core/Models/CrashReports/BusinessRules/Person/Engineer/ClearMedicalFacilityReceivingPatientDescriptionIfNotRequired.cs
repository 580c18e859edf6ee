/*
 * Drops the description of the facility receiving the engineer when no facility is set, or when
 * the set facility does not require a description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.EngineerRules;

public class ClearMedicalFacilityReceivingPatientDescriptionIfNotRequired
    : CrashReportChildBusinessRuleBase<Engineer>
{
    public ClearMedicalFacilityReceivingPatientDescriptionIfNotRequired(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Engineer.MedicalFacilityReceivingPatient))
    {
    }

    protected override void ApplyRule(
        Engineer model,
        ReferenceDataFilter referenceData)
    {
        // Null is tested before RequiresDescription, so a missing facility also clears the text.
        if (model.MedicalFacilityReceivingPatient == null
            || !model.MedicalFacilityReceivingPatient.RequiresDescription)
        {
            model.MedicalFacilityReceivingPatientDescription = null;
        }
    }
}
