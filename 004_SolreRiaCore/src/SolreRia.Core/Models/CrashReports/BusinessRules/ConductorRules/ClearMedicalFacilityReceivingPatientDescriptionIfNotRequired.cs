using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConductorRules;

/// <summary>
/// Clears the Conductor's <see cref="Conductor.MedicalFacilityReceivingPatientDescription"/> if <see cref="Conductor.MedicalFacilityReceivingPatient"/> is not null and is not <see cref="MedicalFacility.IsOtherReferenceData"/> or another value that <see cref="MedicalFacility.RequiresDescription"/>.
/// </summary>
public class ClearMedicalFacilityReceivingPatientDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Conductor>
{
	public ClearMedicalFacilityReceivingPatientDescriptionIfNotRequired(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Conductor.MedicalFacilityReceivingPatient)) { }

	protected override void ApplyRule(Conductor model, ReferenceDataFilter referenceData)
	{
		// A null facility also clears the description. The description survives only while the
		// selected facility requires one, whether Other or another such value.
		if (model.MedicalFacilityReceivingPatient == null || !model.MedicalFacilityReceivingPatient.RequiresDescription)
		{
			model.MedicalFacilityReceivingPatientDescription = null;
		}
	}
}
