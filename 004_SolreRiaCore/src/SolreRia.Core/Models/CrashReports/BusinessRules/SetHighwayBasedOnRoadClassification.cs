/*
 * Keeps Highway consistent with RoadClassification. A missing or non-highway classification forces
 * Highway to its Not Applicable item. A highway classification clears a chosen Highway that is Not
 * Applicable or whose kind (interstate, US, state) does not match. An empty Highway on a highway
 * road stays empty.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules
{
    public class SetHighwayBasedOnRoadClassification : CrashReportBusinessRuleBase
    {
        public SetHighwayBasedOnRoadClassification(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(CrashReport.RoadClassification))
        {
        }

        protected override void ApplyRule(CrashReport document, ReferenceDataFilter referenceData, DocumentPropertyChangedEventArgs change)
        {
            var roadClass = document.RoadClassification;

            var highway = document.Highway;

            if ((roadClass == null) || !roadClass.IsHighway)
            {
                document.Highway = referenceData.GetNotApplicable<ReferenceData.Highway>();
                return;
            }

            if (highway == null)
            {
                return;
            }

            // For example, an interstate classification with a state highway chosen resets Highway
            // to null so it can be chosen again.
            if ((roadClass.IsInterstate && !highway.IsInterstate) || (roadClass.IsUSHighway && !highway.IsUSHighway) || (roadClass.IsState && !highway.IsState) || (roadClass.IsHighway && highway.IsNotApplicable))
            {
                document.Highway = null;
                return;
            }
        }
    }
}
