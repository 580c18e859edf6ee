/*
 * Nulls the medical transportation type description when no type is set, or when the type set does
 * not need a description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

public class ClearMedicalTransportationTypeDescriptionIfNotRequired
    : CrashReportChildBusinessRuleBase<Driver>
{
    public ClearMedicalTransportationTypeDescriptionIfNotRequired(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Driver.MedicalTransportationType))
    {
    }

    protected override void ApplyRule(
        Driver model,
        ReferenceDataFilter referenceData)
    {
        // The null test guards the property access, and a null type also clears the text.
        if (model.MedicalTransportationType == null
            || !model.MedicalTransportationType.RequiresDescription)
        {
            model.MedicalTransportationTypeDescription = null;
        }
    }
}
