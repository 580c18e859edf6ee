using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConductorRules;

/// <summary>
/// Clears the Conductor's <see cref="Conductor.EmsResponseAgencyDescription"/> if <see cref="Conductor.EmsResponseAgency"/> is not null and is not <see cref="EmergencyMedicalService.IsOtherReferenceData"/> or another value that <see cref="EmergencyMedicalService.RequiresDescription"/>.
/// </summary>
public class ClearEmsResponseAgencyDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Conductor>
{
	public ClearEmsResponseAgencyDescriptionIfNotRequired(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Conductor.EmsResponseAgency)) { }

	protected override void ApplyRule(Conductor model, ReferenceDataFilter referenceData)
	{
		// A null agency also clears the description. The description survives only while the
		// selected agency requires one.
		if (model.EmsResponseAgency == null || !model.EmsResponseAgency.RequiresDescription)
		{
			model.EmsResponseAgencyDescription = null;
		}
	}
}
