/*
 * Checks a vehicle whose sequence of events includes a traffic control support event against its
 * present traffic control device list. A missing or empty list yields a Required record and ends
 * the check. A list containing any No entry yields a Warning instead. Both records share one
 * message, built once before the branches.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles {
	public class TrafficControlDevicesPresentMustNotBeNoIfSequenceOfEventsInvolvesTrafficControlSupport : ValidationRuleBase<Vehicle> {
		public TrafficControlDevicesPresentMustNotBeNoIfSequenceOfEventsInvolvesTrafficControlSupport(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider) {
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context) {
			// A null or empty sequence has no events to match, so the rule adds nothing.
			if (target.SequenceOfEvents == null || target.SequenceOfEvents.Count == 0) { return; }

			// Entries with a null Event are skipped rather than dereferenced.
			if (target.SequenceOfEvents.Any(ve => ve.Event != null && ve.Event.IsTrafficControlSupport)) {
				var message = $"{MetadataProvider.GetHumanReadableDescription(target)} must have traffic control devices present if the sequence of events includes a traffic control support.";

				if (target.TrafficControlDevicesPresent == null || target.TrafficControlDevicesPresent.Count == 0) {
					report.AddRecord(ValidationStatus.Required)
												.ForRule(this)
												.AddTarget(target, nameof(target.TrafficControlDevicesPresent))
												.Append(message);
					return;  //No reason to create an additional record below if the list is empty
				}

				// Any is used, so a list of two entries where one is No still draws the Warning.
				if (target.TrafficControlDevicesPresent.Any(tcd => tcd.IsNo)) {
					report.AddRecord(ValidationStatus.Warning)
												.ForRule(this)
												.AddTarget(target, nameof(target.TrafficControlDevicesPresent))
												.Append(message);
				}
			}
		}
	}
}
