/*
 * Keeps the alcohol kit number empty while it is marked unknown: when a ConditionInfo's unknown
 * flag is true, the rule sets its kit number to null.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConditionInfoRules;

/// <summary>
/// Clears the ConditionInfo's <see cref="ConditionInfo.AlcoholKitNumber"/> if <see cref="ConditionInfo.IsAlcoholKitNumberUnknown"/> is true.
/// </summary>
public class ClearAlcoholKitNumberWhenUnknown : CrashReportChildBusinessRuleBase<ConditionInfo>
{
	public ClearAlcoholKitNumberWhenUnknown(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(ConditionInfo.IsAlcoholKitNumberUnknown)) { }

	protected override void ApplyRule(ConditionInfo model, ReferenceDataFilter referenceData)
	{
		// A false flag leaves any entered kit number unchanged.
		if(model.IsAlcoholKitNumberUnknown)
		{
			model.AlcoholKitNumber = null;
		}
	}
}
