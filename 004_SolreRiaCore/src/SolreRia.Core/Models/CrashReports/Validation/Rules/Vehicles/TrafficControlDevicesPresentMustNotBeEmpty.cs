/*
 * Adds a Required record when the vehicle's present traffic control device list has no entries.
 * Because the message asks for a selection "if any", a list holding only a No entry satisfies this
 * rule.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles {
	public class TrafficControlDevicesPresentMustNotBeEmpty : ValidationRuleBase<Vehicle> {
		public TrafficControlDevicesPresentMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider)
			: base(metadataProvider) {
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context) {
			// Only the count is checked here. What a non-empty list contains is judged by the
			// other present-device rules.
			if (target.TrafficControlDevicesPresent.Count == 0) {
				report.AddRecord(ValidationStatus.Required)
							.ForRule(this)
							.AddTarget(target, nameof(target.TrafficControlDevicesPresent))
							.Append($"You must select the types of traffic control devices that were present for {MetadataProvider.GetHumanReadableDescription(target)}, if any.");
			}
		}
	}
}
