using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConditionInfoRules;

/// <summary>
/// Clears the ConditionInfo's <see cref="ConditionInfo.DistractionSourceDescription"/> if <see cref="ConditionInfo.DistractionSource"/> is not null and is not <see cref="ReferenceData.DistractionSource.IsOtherReferenceData"/> or another <see cref="ReferenceData.DistractionSource"/> that <see cref="ReferenceData.DistractionSource.RequiresDescription"/>.
/// </summary>
public class ClearDistractionSourceDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<ConditionInfo>
{
	public ClearDistractionSourceDescriptionIfNotRequired(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(ConditionInfo.DistractionSource)) { }

	protected override void ApplyRule(ConditionInfo model, ReferenceDataFilter referenceData)
	{
		// A null source also clears the description. The description survives only while the
		// selected source requires one.
		if (model.DistractionSource == null || !model.DistractionSource.RequiresDescription)
		{
			model.DistractionSourceDescription = null;
		}
	}
}
