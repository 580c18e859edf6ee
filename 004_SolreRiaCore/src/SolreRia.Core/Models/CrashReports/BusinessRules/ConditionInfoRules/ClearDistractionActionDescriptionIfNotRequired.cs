using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConditionInfoRules;

/// <summary>
/// Clears the ConditionInfo's <see cref="ConditionInfo.DistractionActionDescription"/> if <see cref="ConditionInfo.DistractionAction"/> is not null and is not <see cref="ReferenceData.DistractionAction.IsOtherReferenceData"/> or another <see cref="ReferenceData.DistractionAction"/> that <see cref="ReferenceData.DistractionAction.RequiresDescription"/>.
/// </summary>
public class ClearDistractionActionDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<ConditionInfo>
{
	public ClearDistractionActionDescriptionIfNotRequired(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(ConditionInfo.DistractionAction)) { }

	protected override void ApplyRule(ConditionInfo model, ReferenceDataFilter referenceData)
	{
		// A null action also clears the description. The description survives only while the
		// selected action requires one.
		if (model.DistractionAction == null || !model.DistractionAction.RequiresDescription)
		{
			model.DistractionActionDescription = null;
		}
	}
}
