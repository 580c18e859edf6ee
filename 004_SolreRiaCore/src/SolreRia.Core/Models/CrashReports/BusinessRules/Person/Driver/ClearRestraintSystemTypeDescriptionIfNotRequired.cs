/*
 * Drops the restraint system type description when no type is chosen, or when the chosen type does
 * not require a description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

public class ClearRestraintSystemTypeDescriptionIfNotRequired
    : CrashReportChildBusinessRuleBase<Driver>
{
    public ClearRestraintSystemTypeDescriptionIfNotRequired(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Driver.RestraintSystemType))
    {
    }

    protected override void ApplyRule(
        Driver model,
        ReferenceDataFilter referenceData)
    {
        // Short-circuiting keeps RequiresDescription from being read on a null restraint type.
        if (model.RestraintSystemType == null
            || !model.RestraintSystemType.RequiresDescription)
        {
            model.RestraintSystemTypeDescription = null;
        }
    }
}
