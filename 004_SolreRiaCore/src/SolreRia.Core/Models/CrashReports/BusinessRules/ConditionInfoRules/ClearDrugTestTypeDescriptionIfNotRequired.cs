using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConditionInfoRules;

/// <summary>
/// Clears the ConditionInfo's <see cref="ConditionInfo.DrugTestTypeDescription"/> if <see cref="ConditionInfo.DrugTestType"/> is not null and is not <see cref="ReferenceData.DrugTestType.IsOtherReferenceData"/> or another <see cref="ReferenceData.DrugTestType"/> that <see cref="ReferenceData.DrugTestType.RequiresDescription"/>.
/// </summary>
public class ClearDrugTestTypeDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<ConditionInfo>
{
	public ClearDrugTestTypeDescriptionIfNotRequired(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(ConditionInfo.DrugTestType)) { }

	protected override void ApplyRule(ConditionInfo model, ReferenceDataFilter referenceData)
	{
		// A null test type also clears the description. The description survives only while the
		// selected type requires one.
		if (model.DrugTestType == null || !model.DrugTestType.RequiresDescription)
		{
			model.DrugTestTypeDescription = null;
		}
	}
}
