/*
 * Nulls the driver's race description when no race is set, or when the race set does not require
 * one.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

public class ClearRaceDescriptionIfNotRequired
    : CrashReportChildBusinessRuleBase<Driver>
{
    public ClearRaceDescriptionIfNotRequired(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Driver.Race))
    {
    }

    protected override void ApplyRule(
        Driver model,
        ReferenceDataFilter referenceData)
    {
        // The null test runs first to keep the property read safe from a null race.
        if (model.Race == null
            || !model.Race.RequiresDescription)
        {
            model.RaceDescription = null;
        }
    }
}
