/*
 * Forces the distraction source to the Not Applicable entry from the reference data filter when
 * the distraction action is No or Inattentive. Other actions, including a null action, leave the
 * source unchanged, and a source forced earlier is not cleared here.
 */
using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConditionInfoRules;

/// <summary>
/// Forces the ConditionInfo's <see cref="ConditionInfo.DistractionSource"/> to <see cref="ReferenceData.DistractionSource.IsNotApplicable"/> if <see cref="ConditionInfo.DistractionAction"/> is <see cref="ReferenceData.DistractionAction.IsNo"/> or <see cref="ReferenceData.DistractionAction.IsInattentive"/>.
/// </summary>
public class SetDistractionSourceBasedOnDistractionAction : CrashReportChildBusinessRuleBase<ConditionInfo>
{
	public SetDistractionSourceBasedOnDistractionAction(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(ConditionInfo.DistractionAction)) { }

	protected override void ApplyRule(ConditionInfo model, ReferenceDataFilter referenceData)
	{
		// The null-conditional check compared with true treats a null action as a non-match, so it
		// returns false instead of throwing.
		if (model.DistractionAction?.IsNo == true)
		{
			model.DistractionSource = referenceData.GetNotApplicable<DistractionSource>();
		}

		// These checks are independent ifs rather than else-ifs, so a later match assigns the same
		// Not Applicable value again.
		if (model.DistractionAction?.IsInattentive == true)
		{
			model.DistractionSource = referenceData.GetNotApplicable<DistractionSource>();
		}

		if (model.DistractionAction?.IsInattentive == true)
		{
			model.DistractionSource = referenceData.GetNotApplicable<DistractionSource>();
		}
	}
}
