using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConductorRules;

/// <summary>
/// If <see cref="Person.IsPhoneNumberUnknown"/> is set to true, clears the Conductor's <see cref="Person.PhoneNumber"/>.
/// </summary>
public class ClearPhoneNumberIfUnknown : CrashReportChildBusinessRuleBase<Conductor>
{
	public ClearPhoneNumberIfUnknown(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Person.IsPhoneNumberUnknown)) { }

	protected override void ApplyRule(Conductor model, ReferenceDataFilter referenceData)
	{
		// Only a true flag clears PhoneNumber. A false flag keeps the entered number.
		if (model.IsPhoneNumberUnknown)
		{
			model.PhoneNumber = null;
		}
	}
}
