/*
 * Nulls the vision obscurement description when nothing is selected, or when the selection does
 * not require a description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

public class ClearVisionObscurementDescriptionIfNotRequired
    : CrashReportChildBusinessRuleBase<Driver>
{
    public ClearVisionObscurementDescriptionIfNotRequired(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Driver.VisionObscurement))
    {
    }

    protected override void ApplyRule(
        Driver model,
        ReferenceDataFilter referenceData)
    {
        // A missing selection is handled like one that needs no description.
        if (model.VisionObscurement == null
            || !model.VisionObscurement.RequiresDescription)
        {
            model.VisionObscurementDescription = null;
        }
    }
}
