/*
 * Drops the crossing surface material description unless the chosen material exists and requires a
 * description.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearCrossingSurfaceMaterialDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Train>
{
    public ClearCrossingSurfaceMaterialDescriptionIfNotRequired(IReferenceDataCache referenceDataCache) : base(referenceDataCache,
        nameof(Train.CrossingSurfaceMaterial))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        // A missing material (null) clears the description as well, because the null test
        // short-circuits before RequiresDescription is read.
        if (model.CrossingSurfaceMaterial == null || !model.CrossingSurfaceMaterial.RequiresDescription)
        {
            model.CrossingSurfaceMaterialDescription = null;
        }
    }
}
