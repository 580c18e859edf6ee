using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConductorRules;

/// <summary>
/// Clears the Conductor's <see cref="Conductor.IncidentResponderDescription"/> if <see cref="Conductor.IncidentResponder"/> is not null and is not <see cref="IncidentResponderType.IsOtherReferenceData"/> or another value that <see cref="IncidentResponderType.RequiresDescription"/>.
/// </summary>
public class ClearIncidentResponderDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Conductor>
{
	public ClearIncidentResponderDescriptionIfNotRequired(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Conductor.IncidentResponder)) { }

	protected override void ApplyRule(Conductor model, ReferenceDataFilter referenceData)
	{
		// A null responder also clears the description. The description survives only while the
		// selected responder type requires one.
		if (model.IncidentResponder == null || !model.IncidentResponder.RequiresDescription)
		{
			model.IncidentResponderDescription = null;
		}
	}
}
