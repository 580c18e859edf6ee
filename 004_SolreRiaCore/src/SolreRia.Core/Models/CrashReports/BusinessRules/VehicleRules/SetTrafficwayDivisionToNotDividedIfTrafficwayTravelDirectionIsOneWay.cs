/*
 * Sets TrafficwayDivision to the entry flagged IsDefaultForOneWay when TrafficwayTravelDirection,
 * the property registered with the base, is one-way.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class SetTrafficwayDivisionToNotDividedIfTrafficwayTravelDirectionIsOneWay : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public SetTrafficwayDivisionToNotDividedIfTrafficwayTravelDirectionIsOneWay(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Vehicle.TrafficwayTravelDirection)) { }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // The write is skipped when the division already is the one-way default. Two-way or
            // null directions leave the division unchanged.
            if (model?.TrafficwayTravelDirection != null && model.TrafficwayTravelDirection.IsOneWay && (model.TrafficwayDivision == null || !model.TrafficwayDivision.IsDefaultForOneWay))
                model.TrafficwayDivision = referenceData.GetFirstOrDefault<TrafficwayDivision>(d => d.IsDefaultForOneWay);
        }
    }
}
