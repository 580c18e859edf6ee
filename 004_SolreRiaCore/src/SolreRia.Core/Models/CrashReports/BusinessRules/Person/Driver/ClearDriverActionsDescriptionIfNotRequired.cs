/*
 * Clears the driver actions description unless at least one chosen driver action requires a
 * description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

public class ClearDriverActionsDescriptionIfNotRequired
    : CrashReportValueCollectionBusinessRuleBase<Driver, DriverActionList,
        DriverAction>
{
    public ClearDriverActionsDescriptionIfNotRequired(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache)
    {
    }

    protected override void ApplyRule(
        Driver model,
        DriverActionList collection,
        ReferenceDataFilter referenceData)
    {
        // With no actions selected, Any returns false, so the description is removed as well.
        if (!collection.Any(x => x.RequiresDescription))
        {
            model.DriverActionsDescription = null;
        }
    }
}
