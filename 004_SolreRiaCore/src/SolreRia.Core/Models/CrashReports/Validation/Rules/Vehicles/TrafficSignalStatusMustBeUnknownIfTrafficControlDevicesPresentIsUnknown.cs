/*
 * Requires the traffic signal status to carry the Unknown flag whenever any present traffic
 * control device is Unknown. Otherwise an Error is added on the status field.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles {
	public class TrafficSignalStatusMustBeUnknownIfTrafficControlDevicesPresentIsUnknown : ValidationRuleBase<Vehicle> {
		public TrafficSignalStatusMustBeUnknownIfTrafficControlDevicesPresentIsUnknown(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider) {
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context) {
			// A null status maps to false, so an Unknown device with no status selected is
			// reported here as well as by the empty-status rule.
			var unknown = target.TrafficSignalStatus?.IsUnknown ?? false;
			// An empty device list passes, since Any returns false.
			if (target.TrafficControlDevicesPresent.Any(x => x.IsUnknown) && !unknown) {
				report.AddRecord(ValidationStatus.Error)
							.ForRule(this)
							.AddTarget(target, nameof(target.TrafficSignalStatus))
							.Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.TrafficSignalStatus)} must have the Unknown tag if any {nameof(target.TrafficControlDevicesPresent)} value has the Unknown tag.");
			}
		}
	}
}
