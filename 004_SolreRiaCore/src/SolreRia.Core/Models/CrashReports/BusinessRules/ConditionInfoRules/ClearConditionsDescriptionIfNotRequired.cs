using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConditionInfoRules;

/// <summary>
/// Clears the ConditionInfo's <see cref="ConditionInfo.ConditionsDescription"/> if none of the items in <see cref="ConditionInfo.Conditions"/> <see cref="Condition.RequiresDescription"/>.
/// </summary>
public class ClearConditionsDescriptionIfNotRequired : CrashReportValueCollectionBusinessRuleBase<ConditionInfo, ConditionList, Condition>
{
	public ClearConditionsDescriptionIfNotRequired(IReferenceDataCache referenceDataCache) : base(referenceDataCache) { }

	protected override void ApplyRule(ConditionInfo model, ConditionList collection, ReferenceDataFilter referenceData)
	{
		// Any is false for an empty list, so removing every condition clears
		// ConditionsDescription. A single item that requires a description keeps it.
		if(!collection.Any(x => x.RequiresDescription))
		{
			model.ConditionsDescription = null;
		}
	}
}
