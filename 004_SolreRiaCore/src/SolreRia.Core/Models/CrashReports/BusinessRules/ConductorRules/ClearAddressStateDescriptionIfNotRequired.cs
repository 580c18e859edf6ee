using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConductorRules;

/// <summary>
/// Clears the Conductor's <see cref="IPersonAddress.AddressStateDescription"/> if <see cref="IPersonAddress.AddressState"/> is not null and is not <see cref="State.IsOtherReferenceData"/> or another value that <see cref="State.RequiresDescription"/>.
/// </summary>
public class ClearAddressStateDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Conductor>
{
	public ClearAddressStateDescriptionIfNotRequired(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(IPersonAddress.AddressState)) { }

	protected override void ApplyRule(Conductor model, ReferenceDataFilter referenceData)
	{
		// A null state also clears the description. The description survives only while the
		// selected state requires one.
		if (model.AddressState == null || !model.AddressState.RequiresDescription)
		{
			model.AddressStateDescription = null;
		}
	}
}
