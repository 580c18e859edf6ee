/*
 * Resets the distance from intersection and its unit to their type defaults whenever the report
 * flags that distance as not applicable.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules;

public class
    ClearDistanceFromIntersectionIfNotApplicable : CrashReportBusinessRuleBase
{
    public ClearDistanceFromIntersectionIfNotApplicable(IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(CrashReport.IsDistanceFromIntersectionNotApplicable))
    {
    }

    protected override void ApplyRule(CrashReport document, ReferenceDataFilter referenceData,
        DocumentPropertyChangedEventArgs? change)
    {
        if (document.IsDistanceFromIntersectionNotApplicable)
        {
            // The value and its unit are cleared together so that neither is left behind without
            // the other.
            document.DistanceFromIntersection = default;
            document.DistanceFromIntersectionUnit = default;
        }
    }
}
