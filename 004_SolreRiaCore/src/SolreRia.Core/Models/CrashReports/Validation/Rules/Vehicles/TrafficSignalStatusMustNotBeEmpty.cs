/*
 * Adds a Required record when no traffic signal status has been selected for the vehicle, whatever
 * traffic control devices are present.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles {
	public class TrafficSignalStatusMustNotBeEmpty : ValidationRuleBase<Vehicle> {
		public TrafficSignalStatusMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider) {
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context) {
			// Only null counts as empty. Any selected value, including NotApplicable or Unknown,
			// passes.
			if (target.TrafficSignalStatus == null) {
				report.AddRecord(ValidationStatus.Required)
							.ForRule(this)
							.AddTarget(target, nameof(target.TrafficSignalStatus))
							.Append($"You must select the status of the traffic control signal present for {MetadataProvider.GetHumanReadableDescription(target)}.");
			}
		}
	}
}
