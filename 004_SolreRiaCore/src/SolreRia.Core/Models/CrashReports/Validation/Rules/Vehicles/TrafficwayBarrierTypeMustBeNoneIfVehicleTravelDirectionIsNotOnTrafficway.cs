/*
 * Requires the barrier type to be the No value when the vehicle's travel direction is marked as
 * not on a trafficway. Otherwise an Error is added against the barrier type.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles {
	public class TrafficwayBarrierTypeMustBeNoneIfVehicleTravelDirectionIsNotOnTrafficway : ValidationRuleBase<Vehicle> {
		public TrafficwayBarrierTypeMustBeNoneIfVehicleTravelDirectionIsNotOnTrafficway(IMetadataProvider<Vehicle> metadataProvider)
			: base(metadataProvider) {
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context) {
			if (target.TravelDirection == null) { return; }

			if (target.TravelDirection.IsNotOnTrafficway) {
				// Example: a null barrier type gives a null IsNo, which is not equal to true, so
				// it fails just like a barrier type that is not No.
				if (target.TrafficwayBarrierType?.IsNo != true) {
					report.AddRecord(ValidationStatus.Error)
								.ForRule(this)
								.AddTarget(target, nameof(target.TrafficwayBarrierType))
								.Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.TrafficwayBarrierType)} must be None if {nameof(target.TravelDirection)} is NotOnTrafficway.");
				}
			}
		}
	}
}
