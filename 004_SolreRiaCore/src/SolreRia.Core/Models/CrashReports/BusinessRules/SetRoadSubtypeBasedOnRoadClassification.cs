/*
 * Keeps RoadSubtype consistent with RoadClassification. A missing or road classification clears a
 * Not Applicable subtype, while a non-road classification forces Not Applicable. Real subtypes on
 * a road, and Not Applicable on a non-road, are left untouched.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules
{
    public class SetRoadSubtypeBasedOnRoadClassification : CrashReportBusinessRuleBase
    {
        public SetRoadSubtypeBasedOnRoadClassification(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(CrashReport.RoadClassification))
        {
        }

        protected override void ApplyRule(CrashReport document, ReferenceDataFilter referenceData, DocumentPropertyChangedEventArgs change)
        {
            // A null classification counts as a road, so Not Applicable is removed until a
            // classification is chosen.
            var isRoad = (document.RoadClassification == null) || document.RoadClassification.IsRoad;
            var isNotApplicable = document.RoadSubtype?.IsNotApplicable ?? false;

            if (isRoad && isNotApplicable)
            {
                document.RoadSubtype = null;
            }
            else if (!isRoad && !isNotApplicable)
            {
                document.RoadSubtype = referenceData.GetNotApplicable<ReferenceData.RoadSubtype>();
            }
        }
    }
}
