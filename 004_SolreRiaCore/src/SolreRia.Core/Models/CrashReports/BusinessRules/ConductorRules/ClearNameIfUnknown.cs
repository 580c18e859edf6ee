using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConductorRules;

/// <summary>
/// If <see cref="IPersonName.IsNameUnknown"/> is set to true, clears the Conductor's <see cref="IPersonName.FirstName"/>,<see cref="IPersonName.MiddleName"/>,<see cref="IPersonName.LastName"/>,<see cref="IPersonName.NameSuffix"/>.
/// </summary>
public class ClearNameIfUnknown : CrashReportChildBusinessRuleBase<Conductor>
{
	public ClearNameIfUnknown(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(IPersonName.IsNameUnknown)) { }

	protected override void ApplyRule(Conductor model, ReferenceDataFilter referenceData)
	{
		// A true flag clears all four name parts, including NameSuffix. A false flag leaves them
		// as entered.
		if(model.IsNameUnknown)
		{
			model.FirstName = null;
			model.MiddleName = null;
			model.LastName = null;
			model.NameSuffix = null;
		}
	}
}
