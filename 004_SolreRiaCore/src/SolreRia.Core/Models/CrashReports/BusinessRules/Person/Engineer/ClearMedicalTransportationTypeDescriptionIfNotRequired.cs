/*
 * Nulls the engineer's medical transportation type description when no type is chosen, or when the
 * chosen type does not need a description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.EngineerRules;

public class ClearMedicalTransportationTypeDescriptionIfNotRequired
    : CrashReportChildBusinessRuleBase<Engineer>
{
    public ClearMedicalTransportationTypeDescriptionIfNotRequired(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Engineer.MedicalTransportationType))
    {
    }

    protected override void ApplyRule(
        Engineer model,
        ReferenceDataFilter referenceData)
    {
        // The null check keeps RequiresDescription from being read on a missing type.
        if (model.MedicalTransportationType == null
            || !model.MedicalTransportationType.RequiresDescription)
        {
            model.MedicalTransportationTypeDescription = null;
        }
    }
}
