/*
 * Fills in or unwinds a vehicle's trafficway fields from TravelDirection, the property registered
 * with the base. When TravelDirection is NotOnTrafficway, every roadway field gets its
 * not-on-trafficway, No, NotApplicable or zero value. Otherwise, only the three fields that have a
 * NotOnTrafficway entry are cleared back to null, and only when they hold it.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class SetTrafficwayFieldsIfNotOnTrafficway : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public SetTrafficwayFieldsIfNotOnTrafficway(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Vehicle.TravelDirection)) { }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            if (model == null) return;

            // The unwinding is partial. Division, barrier, lane counts, HOV fields, speed limit
            // and the device lists keep the values set in the branch below.
            if (model.TravelDirection == null || !model.TravelDirection.IsNotOnTrafficway)
            {
                if (model.TrafficwayTravelDirection?.IsNotOnTrafficway == true)
                    model.TrafficwayTravelDirection = null;

                if (model.RoadwayAlignment?.IsNotOnTrafficway == true)
                    model.RoadwayAlignment = null;

                if (model.RoadwayGrade?.IsNotOnTrafficway == true)
                    model.RoadwayGrade = null;
            }
            else
            {
                model.TrafficwayTravelDirection = referenceData.GetFirstWithTag<TrafficwayTravelDirection>("NotOnTrafficway");
                // Unlike its neighbours, which use tag or No lookups, the division is taken from
                // Get with 1.
                model.TrafficwayDivision = referenceData.Get<TrafficwayDivision>(1);
                model.TrafficwayBarrierType = referenceData.GetNo<TrafficwayBarrierType>();
                model.TotalThroughLanes = 0;
                model.TotalAuxiliaryLanes = 0;
                model.TrafficwayHovLanePresence = referenceData.GetNo<TrafficwayHovLanePresence>();
                model.TrafficwayHovLaneRelation = referenceData.GetNo<TrafficwayHovLaneRelation>();
                model.RoadwayAlignment = referenceData.GetFirstWithTag<RoadwayAlignment>("NotOnTrafficway");
                model.RoadwayGrade = referenceData.GetFirstWithTag<RoadwayGrade>("NotOnTrafficway");
                model.SpeedLimit = null;
                model.IsSpeedLimitUnknown = false;
                // The three speed fields are set together so that only the NotApplicable state
                // holds.
                model.IsSpeedLimitNotApplicable = true;
                // Both device lists are emptied before No is added, so each holds just that entry.
                // TrafficSignalStatus is also set directly to NotApplicable here.
                model.TrafficControlDevicesPresent.Clear();
                model.TrafficControlDevicesPresent.Add(referenceData.GetNo<TrafficControlDeviceType>());
                model.TrafficSignalStatus = referenceData.GetNotApplicable<TrafficSignalStatus>();
                model.TrafficControlDevicesInoperativeOrMissing.Clear();
                model.TrafficControlDevicesInoperativeOrMissing.Add(referenceData.GetNo<TrafficControlDeviceType>());
            }
        }
    }
}
