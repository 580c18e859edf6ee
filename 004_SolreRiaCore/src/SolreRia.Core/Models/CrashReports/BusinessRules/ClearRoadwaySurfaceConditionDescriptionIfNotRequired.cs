/*
 * Clears the roadway surface condition description whenever no surface condition is chosen or the
 * chosen condition does not require a description.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules;

public class
    ClearRoadwaySurfaceConditionDescriptionIfNotRequired : CrashReportBusinessRuleBase
{
    public ClearRoadwaySurfaceConditionDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(CrashReport.RoadwaySurfaceCondition))
    {
    }

    protected override void ApplyRule(CrashReport model, ReferenceDataFilter referenceData,
        DocumentPropertyChangedEventArgs? change)
    {
        // The null check comes first, so RequiresDescription is only read when a condition exists.
        if (model.RoadwaySurfaceCondition == null ||
            !model.RoadwaySurfaceCondition.RequiresDescription)
            model.RoadwaySurfaceConditionDescription = null;
    }
}
