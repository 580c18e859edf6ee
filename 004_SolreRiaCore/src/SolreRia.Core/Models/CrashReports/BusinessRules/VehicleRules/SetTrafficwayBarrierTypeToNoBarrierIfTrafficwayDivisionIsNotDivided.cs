/*
 * Sets TrafficwayBarrierType to its No entry when TrafficwayDivision, the property registered with
 * the base, is No.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class SetTrafficwayBarrierTypeToNoBarrierIfTrafficwayDivisionIsNotDivided : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public SetTrafficwayBarrierTypeToNoBarrierIfTrafficwayDivisionIsNotDivided(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Vehicle.TrafficwayDivision)) { }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // The write is skipped when the barrier is already No. A division that is not No, or a
            // null division, leaves the barrier type alone.
            if (model?.TrafficwayDivision != null && model.TrafficwayDivision.IsNo && (model.TrafficwayBarrierType == null || !model.TrafficwayBarrierType.IsNo))
                model.TrafficwayBarrierType = referenceData.GetFirstOrDefault<TrafficwayBarrierType>(b => b.IsNo);
        }
    }
}
