/*
 * Clears the pre-collision stability description when no stability value is set, or when the set
 * value does not require a description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

public class ClearPreCollisionStabilityDescriptionIfNotRequired
    : CrashReportChildBusinessRuleBase<Driver>
{
    public ClearPreCollisionStabilityDescriptionIfNotRequired(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Driver.PreCollisionStability))
    {
    }

    protected override void ApplyRule(
        Driver model,
        ReferenceDataFilter referenceData)
    {
        // A null value counts as not requiring a description and so also clears the text.
        if (model.PreCollisionStability == null
            || !model.PreCollisionStability.RequiresDescription)
        {
            model.PreCollisionStabilityDescription = null;
        }
    }
}
