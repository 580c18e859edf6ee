/*
 * Defaults IsDistanceFromIntersectionNotApplicable when IsIntersection or RoadClassification
 * changes. The flag becomes true at an intersection or on a private road, otherwise false. An
 * entered distance blocks the default and leaves the flag as it is.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules
{
    public class SetDefaultValueForIsDistanceFromIntersectionNotApplicable : CrashReportBusinessRuleBase
    {
        public SetDefaultValueForIsDistanceFromIntersectionNotApplicable(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(CrashReport.IsIntersection), nameof(CrashReport.RoadClassification))
        {
        }

        protected override void ApplyRule(CrashReport document, ReferenceDataFilter referenceData, DocumentPropertyChangedEventArgs change)
        {
            if (document.DistanceFromIntersection.HasValue)
            {
                return;
            }

            // A null classification counts as not private.
            var isRoadPrivate = document.RoadClassification?.IsPrivate ?? false;

            document.IsDistanceFromIntersectionNotApplicable = document.IsIntersection || isRoadPrivate;
        }
    }
}
