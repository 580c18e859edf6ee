/*
 * Raises a crash report's WorkZoneRelation to Yes as soon as any roadway environmental
 * contributing circumstance in the collection is flagged IsWorkZone. An empty collection, or one
 * with no such entry, leaves the relation as it is, and this rule never sets any answer other than
 * Yes.
 */
using System.Linq;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules
{
    public class SetWorkZoneRelationBasedOnRoadwayEnvironmentalContributingCircumstances : CrashReportValueCollectionBusinessRuleBase<CrashReport, RoadwayEnvironmentalContributingCircumstanceList, RoadwayEnvironmentalContributingCircumstance>
    {
        public SetWorkZoneRelationBasedOnRoadwayEnvironmentalContributingCircumstances(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache)
        {
        }

        protected override void ApplyRule(CrashReport document, RoadwayEnvironmentalContributingCircumstanceList collection, ReferenceDataFilter referenceData)
        {
            if (collection.Any(x => x.IsWorkZone))
            {
                // Skips the assignment when the answer is already Yes, so an equal value is not
                // swapped in again.
                if (document.WorkZoneRelation == null || !document.WorkZoneRelation.IsYes)
                {
                    document.WorkZoneRelation = referenceData.GetFirstOrDefault<WorkZoneRelation>(v => v.IsYes);
                }
            }
        }
    }
}
