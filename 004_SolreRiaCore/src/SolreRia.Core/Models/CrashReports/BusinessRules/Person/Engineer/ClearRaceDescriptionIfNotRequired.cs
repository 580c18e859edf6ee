/*
 * Clears the engineer's race description when no race is set, or when the race set does not
 * require a description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.EngineerRules;

public class ClearRaceDescriptionIfNotRequired
    : CrashReportChildBusinessRuleBase<Engineer>
{
    public ClearRaceDescriptionIfNotRequired(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Engineer.Race))
    {
    }

    protected override void ApplyRule(
        Engineer model,
        ReferenceDataFilter referenceData)
    {
        // A null race is handled the same as one that needs no description.
        if (model.Race == null
            || !model.Race.RequiresDescription)
        {
            model.RaceDescription = null;
        }
    }
}
