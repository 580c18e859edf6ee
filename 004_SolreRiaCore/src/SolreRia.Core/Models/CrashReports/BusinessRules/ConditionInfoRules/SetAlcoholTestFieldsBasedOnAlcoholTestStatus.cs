using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConditionInfoRules;

/// <summary>
/// If <see cref="ConditionInfo.AlcoholTestStatus"/> is <see cref="AlcoholTestStatus.Type.No"/> or <see cref="AlcoholTestStatus.Type.Unknown"/>, 
/// then the alcohol test type and results are forced to Not Applicable. Otherwise, any Not Applicable types and results are cleared.
/// </summary>
public class SetAlcoholTestFieldsBasedOnAlcoholTestStatus : CrashReportChildBusinessRuleBase<ConditionInfo>
{
	public SetAlcoholTestFieldsBasedOnAlcoholTestStatus(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(ConditionInfo.AlcoholTestStatus)) { }

	protected override void ApplyRule(ConditionInfo model, ReferenceDataFilter referenceData)
	{
		// With no status chosen, the test type, result and kit fields are left as entered.
		if (model.AlcoholTestStatus == null)
		{
			return;
		}

		if (model.AlcoholTestStatus.IsNo || model.AlcoholTestStatus.IsUnknown)
		{
			model.AlcoholTestType = referenceData.GetNotApplicable<AlcoholTestType>();
			model.AlcoholTestResult = referenceData.GetNotApplicable<AlcoholTestResult>();
			// Only an Unknown status marks the kit number unknown, and No sets the flag false. The
			// number is cleared in both cases.
			model.IsAlcoholKitNumberUnknown = model.AlcoholTestStatus.IsUnknown;
			model.AlcoholKitNumber = null;
			return;
		}

		// This clears a Not Applicable left over from an earlier No or Unknown status, so a real
		// type and result must be picked.
		if(model.AlcoholTestType?.IsNotApplicable == true)
		{
			model.AlcoholTestType = null;
		}

		if(model.AlcoholTestResult?.IsNotApplicable == true)
		{
			model.AlcoholTestResult = null;
		}
	}
}
