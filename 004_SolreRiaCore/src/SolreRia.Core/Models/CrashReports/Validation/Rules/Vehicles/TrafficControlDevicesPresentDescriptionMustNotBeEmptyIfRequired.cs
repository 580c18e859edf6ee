/*
 * Requires a free-text description of the present traffic control devices whenever any selected
 * device type carries the RequiresDescription flag. A missing description is reported with
 * Required status rather than Error.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles {
	public class TrafficControlDevicesPresentDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Vehicle> {
		public TrafficControlDevicesPresentDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Vehicle> metadataProvider)
			: base(metadataProvider) {
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context) {
			// An empty list makes Any return false, so a vehicle with no devices selected returns
			// here.
			if (!target.TrafficControlDevicesPresent.Any(x => x.RequiresDescription)) { return; }

			// Whitespace-only text counts as missing, since string.IsNullOrWhiteSpace treats it
			// the same as null or empty.
			if (string.IsNullOrWhiteSpace(target.TrafficControlDevicesPresentDescription)) {
				report.AddRecord(ValidationStatus.Required)
							.ForRule(this)
							.AddTarget(target, nameof(target.TrafficControlDevicesPresentDescription))
							.Append($"You must describe the traffic control devices that were present for {MetadataProvider.GetHumanReadableDescription(target)}.");
			}
		}
	}
}
