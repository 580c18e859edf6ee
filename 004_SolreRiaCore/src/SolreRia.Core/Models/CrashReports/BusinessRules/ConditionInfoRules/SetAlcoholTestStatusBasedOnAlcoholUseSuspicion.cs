using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConditionInfoRules;

/// <summary>
/// If the Condition's <see cref="ConditionInfo.AlcoholUseSuspicion"/> is <see cref="AlcoholUseSuspicion.Type.Unknown"/> and <see cref="ConditionInfo.AlcoholTestStatus"/> is null, defaults <see cref="ConditionInfo.AlcoholTestStatus"/> to <see cref="AlcoholTestStatus.IsNo"/>.
/// </summary>
public class SetAlcoholTestStatusBasedOnAlcoholUseSuspicion : CrashReportChildBusinessRuleBase<ConditionInfo>
{
	public SetAlcoholTestStatusBasedOnAlcoholUseSuspicion(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(ConditionInfo.AlcoholUseSuspicion)) { }

	protected override void ApplyRule(ConditionInfo model, ReferenceDataFilter referenceData)
	{
		// Only an empty status is filled, so a status already entered is never overwritten.
		if(model.AlcoholUseSuspicion?.IsUnknown == true && model.AlcoholTestStatus == null)
		{
			// The first No status that is not a refusal is chosen, so a refused test is never
			// implied by default.
			model.AlcoholTestStatus = referenceData.GetFirstOrDefault<AlcoholTestStatus>(x => x.IsNo && !x.TestRefused);
		}
	}
}
