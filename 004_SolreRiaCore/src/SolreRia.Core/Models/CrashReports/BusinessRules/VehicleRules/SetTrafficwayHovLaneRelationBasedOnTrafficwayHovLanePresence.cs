/*
 * Sets TrafficwayHovLaneRelation to its No entry when TrafficwayHovLanePresence, the property
 * registered with the base, is No.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class SetTrafficwayHovLaneRelationBasedOnTrafficwayHovLanePresence : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public SetTrafficwayHovLaneRelationBasedOnTrafficwayHovLanePresence(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Vehicle.TrafficwayHovLanePresence)) { }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Unlike the barrier and division rules, this one writes even when the relation is
            // already No. A presence other than No, or null, leaves the relation unchanged.
            if (model.TrafficwayHovLanePresence != null && model.TrafficwayHovLanePresence.IsNo)
                model.TrafficwayHovLaneRelation = referenceData.GetFirstOrDefault<TrafficwayHovLaneRelation>(d => d.IsNo);
        }
    }
}
