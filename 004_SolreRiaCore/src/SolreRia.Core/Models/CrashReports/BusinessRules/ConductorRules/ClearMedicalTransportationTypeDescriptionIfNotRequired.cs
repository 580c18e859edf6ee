using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConductorRules;

/// <summary>
/// Clears the Conductor's <see cref="Conductor.MedicalTransportationTypeDescription"/>
/// if <see cref="Conductor.MedicalTransportationType"/> is not null and is not <see cref="MedicalTransportationType.IsOtherReferenceData"/>
/// or another value that <see cref="MedicalTransportationType.RequiresDescription"/>.
/// </summary>
public class ClearMedicalTransportationTypeDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Conductor>
{
	public ClearMedicalTransportationTypeDescriptionIfNotRequired(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Conductor.MedicalTransportationType)) { }

	protected override void ApplyRule(Conductor model, ReferenceDataFilter referenceData)
	{
		// A null transportation type also clears the description. The description survives only
		// while the selected type requires one.
		if (model.MedicalTransportationType == null || !model.MedicalTransportationType.RequiresDescription)
		{
			model.MedicalTransportationTypeDescription = null;
		}
	}
}
