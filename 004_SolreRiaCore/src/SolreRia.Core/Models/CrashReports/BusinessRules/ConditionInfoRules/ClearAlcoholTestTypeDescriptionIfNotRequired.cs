using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConditionInfoRules;

/// <summary>
/// Clears the ConditionInfo's <see cref="ConditionInfo.AlcoholTestTypeDescription"/> if <see cref="ConditionInfo.AlcoholTestType"/> is not null and is not <see cref="ReferenceData.AlcoholTestType.IsOtherReferenceData"/> or another <see cref="ReferenceData.AlcoholTestType"/> that <see cref="ReferenceData.AlcoholTestType.RequiresDescription"/>.
/// </summary>
public class ClearAlcoholTestTypeDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<ConditionInfo>
{
	public ClearAlcoholTestTypeDescriptionIfNotRequired(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(ConditionInfo.AlcoholTestType)) { }

	protected override void ApplyRule(ConditionInfo model, ReferenceDataFilter referenceData)
	{
		// A null test type also clears the description. The description survives only while the
		// selected type requires one.
		if (model.AlcoholTestType == null || !model.AlcoholTestType.RequiresDescription)
		{
			model.AlcoholTestTypeDescription = null;
		}
	}
}
