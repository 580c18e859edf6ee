/*
 * Flags a vehicle whose travel direction is marked as not on a trafficway, unless its list of
 * inoperative or missing traffic control devices holds exactly one entry and that entry is the No
 * value. A vehicle with no travel direction selected gets no record from this rule, and any
 * failure is added to the report as an Error on that list.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles {
	public class TrafficControlDeviceTypesInoperativeOrMissingMustBeNoIfVehicleTravelDirectionIsNotOnTrafficway : ValidationRuleBase<Vehicle> {
		public TrafficControlDeviceTypesInoperativeOrMissingMustBeNoIfVehicleTravelDirectionIsNotOnTrafficway(IMetadataProvider<Vehicle> metadataProvider)
			: base(metadataProvider) {
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context) {
			// Without a travel direction there is nothing to compare against, so the rule adds
			// nothing.
			if (target.TravelDirection == null) { return; }

			if (target.TravelDirection.IsNotOnTrafficway) {
				// Both parts must hold to pass. An empty list fails on the count. A list of two
				// entries fails even when both are No, because Count is 2.
				if ((target.TrafficControlDevicesInoperativeOrMissing.Count != 1) || (target.TrafficControlDevicesInoperativeOrMissing.Any(x => x.IsNo == false))) {
					report.AddRecord(ValidationStatus.Error)
								.ForRule(this)
								.AddTarget(target, nameof(target.TrafficControlDevicesInoperativeOrMissing))
								.Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.TrafficControlDevicesInoperativeOrMissing)} must be None if {nameof(target.TravelDirection)} is NotOnTrafficway.");
				}
			}
		}
	}
}
