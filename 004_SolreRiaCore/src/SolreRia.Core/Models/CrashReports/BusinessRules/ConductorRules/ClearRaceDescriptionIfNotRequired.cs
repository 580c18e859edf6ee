using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConductorRules;

/// <summary>
/// Clears the Conductor's <see cref="IPersonRace.RaceDescription"/> if <see cref="IPersonRace.Race"/> is not null and is not <see cref="Race.IsOtherReferenceData"/> or another value that <see cref="Race.RequiresDescription"/>.
/// </summary>
public class ClearRaceDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Conductor>
{
	public ClearRaceDescriptionIfNotRequired(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(IPersonRace.Race)) { }

	protected override void ApplyRule(Conductor model, ReferenceDataFilter referenceData)
	{
		// A null race also clears the description. The description survives only while the
		// selected race requires one.
		if (model.Race == null || !model.Race.RequiresDescription)
		{
			model.RaceDescription = null;
		}
	}
}
