using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConditionInfoRules;

/// <summary>
/// Clears the ConditionInfo's <see cref="ConditionInfo.BloodAlcoholContent"/> if <see cref="ConditionInfo.AlcoholTestResult"/> is not null and <see cref="ReferenceData.AlcoholTestResult.IsBloodAlcoholContentRequired"/> is false.
/// </summary>
public class ClearBloodAlcoholContentIfNotRequired : CrashReportChildBusinessRuleBase<ConditionInfo>
{
	public ClearBloodAlcoholContentIfNotRequired(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(ConditionInfo.AlcoholTestResult)) { }

	protected override void ApplyRule(ConditionInfo model, ReferenceDataFilter referenceData)
	{
		// A missing test result also clears BloodAlcoholContent. The content is kept only while
		// the selected result has IsBloodAlcoholContentRequired set.
		if (model.AlcoholTestResult == null || !model.AlcoholTestResult.IsBloodAlcoholContentRequired)
		{
			model.BloodAlcoholContent = null;
		}
	}
}
