/*
 * Flags a vehicle whose travel direction is marked as not on a trafficway, unless its present
 * traffic control device list holds exactly one entry and that entry is the No value. A vehicle
 * with no travel direction selected is skipped, and a failure becomes an Error on the present
 * list.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles {
	public class TrafficControlDeviceTypesPresentMustBeNoIfVehicleTravelDirectionIsNotOnTrafficway : ValidationRuleBase<Vehicle> {
		public TrafficControlDeviceTypesPresentMustBeNoIfVehicleTravelDirectionIsNotOnTrafficway(IMetadataProvider<Vehicle> metadataProvider)
			: base(metadataProvider) {
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context) {
			if (target.TravelDirection == null) { return; }

			if (target.TravelDirection.IsNotOnTrafficway) {
				// Example: a list holding only No passes. An empty list fails because Count is 0.
				// A list of No plus one other type fails on both tests.
				if ((target.TrafficControlDevicesPresent.Count != 1) || (target.TrafficControlDevicesPresent.Any(x => x.IsNo == false))) {
					report.AddRecord(ValidationStatus.Error)
								.ForRule(this)
								.AddTarget(target, nameof(target.TrafficControlDevicesPresent))
								.Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.TrafficControlDevicesPresent)} must be None if {nameof(target.TravelDirection)} is NotOnTrafficway.");
				}
			}
		}
	}
}
