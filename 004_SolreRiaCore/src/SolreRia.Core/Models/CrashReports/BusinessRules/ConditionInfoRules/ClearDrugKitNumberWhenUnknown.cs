/*
 * Keeps the drug kit number empty while it is marked unknown: when a ConditionInfo's unknown flag
 * is true, the rule sets its drug kit number to null.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConditionInfoRules;

/// <summary>
/// Clears the ConditionInfo's <see cref="ConditionInfo.DrugKitNumber"/> if <see cref="ConditionInfo.IsDrugKitNumberUnknown"/> is true.
/// </summary>
public class ClearDrugKitNumberWhenUnknown : CrashReportChildBusinessRuleBase<ConditionInfo>
{
	public ClearDrugKitNumberWhenUnknown(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(ConditionInfo.IsDrugKitNumberUnknown)) { }

	protected override void ApplyRule(ConditionInfo model, ReferenceDataFilter referenceData)
	{
		// A false flag leaves any entered kit number unchanged.
		if(model.IsDrugKitNumberUnknown)
		{
			model.DrugKitNumber = null;
		}
	}
}
