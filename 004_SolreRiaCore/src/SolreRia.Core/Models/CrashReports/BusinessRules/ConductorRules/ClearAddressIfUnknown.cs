using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConductorRules;

/// <summary>
/// If <see cref="IPersonAddress.IsAddressUnknown"/> is set to true, clears the Conductor's <see cref="IPersonAddress.AddressStreet"/>, <see cref="IPersonAddress.AddressCity"/> <see cref="IPersonAddress.AddressState"/>, <see cref="IPersonAddress.AddressStateDescription"/>, and <see cref="IPersonAddress.AddressPostalCode"/>.
/// </summary>
public class ClearAddressIfUnknown : CrashReportChildBusinessRuleBase<Conductor>
{
	public ClearAddressIfUnknown(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(IPersonAddress.IsAddressUnknown)) { }

	protected override void ApplyRule(Conductor model, ReferenceDataFilter referenceData)
	{
		// A true flag clears all five address fields, including AddressStateDescription. A false
		// flag leaves every field as entered.
		if(model.IsAddressUnknown)
		{
			model.AddressStreet = null;
			model.AddressCity = null;
			model.AddressState = null;
			model.AddressStateDescription = null;
			model.AddressPostalCode = null;
		}
	}
}
