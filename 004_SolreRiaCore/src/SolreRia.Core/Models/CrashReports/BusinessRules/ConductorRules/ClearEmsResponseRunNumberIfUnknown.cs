using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConductorRules;

/// <summary>
/// If <see cref="Conductor.IsEmsResponseRunNumberUnknown"/> is set to true, clears the Conductor's <see cref="Conductor.EmsResponseRunNumber"/>.
/// </summary>
public class ClearEmsResponseRunNumberIfUnknown : CrashReportChildBusinessRuleBase<Conductor>
{
	public ClearEmsResponseRunNumberIfUnknown(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Conductor.IsEmsResponseRunNumberUnknown)) { }

	protected override void ApplyRule(Conductor model, ReferenceDataFilter referenceData)
	{
		// Only a true flag clears the run number. When the flag is false, an entered run number is
		// kept.
		if (model.IsEmsResponseRunNumberUnknown)
		{
			model.EmsResponseRunNumber = null;
		}
	}
}
