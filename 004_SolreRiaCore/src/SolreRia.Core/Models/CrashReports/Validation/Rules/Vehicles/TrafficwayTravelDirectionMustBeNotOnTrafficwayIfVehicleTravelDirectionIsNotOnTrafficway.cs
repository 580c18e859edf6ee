/*
 * Requires TrafficwayTravelDirection to be NotOnTrafficway whenever the vehicle's own
 * TravelDirection is NotOnTrafficway, adding a NotApplicable record against
 * TrafficwayTravelDirection otherwise. It reads the vehicle's two direction fields and no other
 * state.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TrafficwayTravelDirectionMustBeNotOnTrafficwayIfVehicleTravelDirectionIsNotOnTrafficway : ValidationRuleBase<Vehicle>
    {
        public TrafficwayTravelDirectionMustBeNotOnTrafficwayIfVehicleTravelDirectionIsNotOnTrafficway(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }


        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Bail out if we don't have the data we need to check.
            if (target.TravelDirection == null) return;

            // Vehicles on a trafficway are not judged by this rule; the reverse case is handled by
            // TrafficwayTravelDirectionMustNotBeNotOnTrafficwayIfVehicleTravelDirectionIsNotNotOnTrafficway.
            if (target.TravelDirection.IsNotOnTrafficway)
			{
				// Because of the null-conditional, an unset TrafficwayTravelDirection fails here:
				// null?.IsNotOnTrafficway is null, and null != true holds, so a NotOnTrafficway
				// vehicle with no trafficway direction still gets a record.
				if ((target.TrafficwayTravelDirection?.IsNotOnTrafficway != true))
				{
                    report.AddRecord(ValidationStatus.NotApplicable)
                        .ForRule(this)
                        .AddTarget(target, nameof(Vehicle.TrafficwayTravelDirection))
                        .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(Vehicle.TrafficwayTravelDirection)} must be NotOnTrafficway when {nameof(Vehicle.TravelDirection)} is NotOnTrafficway.");
				}
			}
        } // End ValidateCore (TrafficwayTravelDirectionMustBeNotOnTrafficwayIfVehicleTravelDirectionIsNotOnTrafficway) method.
    } // End TrafficwayTravelDirectionMustBeNotOnTrafficwayIfVehicleTravelDirectionIsNotOnTrafficway Class.
} // End SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles Namespace.
