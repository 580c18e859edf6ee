/*
 * Nulls the avoidance maneuver description when no maneuver is set, or when the set maneuver does
 * not require a description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

public class ClearAvoidanceManeuverDescriptionIfNotRequired
    : CrashReportChildBusinessRuleBase<Driver>
{
    public ClearAvoidanceManeuverDescriptionIfNotRequired(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Driver.AvoidanceManeuver))
    {
    }

    protected override void ApplyRule(
        Driver model,
        ReferenceDataFilter referenceData)
    {
        // The null test comes first, so RequiresDescription is never read on a missing maneuver.
        if (model.AvoidanceManeuver == null
            || !model.AvoidanceManeuver.RequiresDescription)
        {
            model.AvoidanceManeuverDescription = null;
        }
    }
}
