/*
 * Warns when any event in the vehicle's sequence is a cross median event but the trafficway
 * division is not the Yes value. The record has Warning status, not Error, and a vehicle without a
 * division is skipped.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles {
	public class TrafficwayDivisionMustBeDividedIfSequenceOfEventsInvolvesCrossMedian : ValidationRuleBase<Vehicle> {
		public TrafficwayDivisionMustBeDividedIfSequenceOfEventsInvolvesCrossMedian(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider) { }

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context) {
			// The rule needs both a division and at least one event before it can compare them.
			if (target.TrafficwayDivision == null) { return; }
			if (target.SequenceOfEvents == null || target.SequenceOfEvents.Count == 0) { return; }

			// Entries whose Event is null are ignored.
			if (target.SequenceOfEvents.Any(ve => ve.Event != null && ve.Event.IsCrossMedian)) {
				// Any division value without IsYes set fails here, including the No value.
				if (!target.TrafficwayDivision.IsYes) {
					report.AddRecord(ValidationStatus.Warning)
								.ForRule(this)
								.AddTarget(target, nameof(target.TrafficwayDivision))
								.Append($"The traffic division for {MetadataProvider.GetHumanReadableDescription(target)} must be \"Divided\" if the sequence of events includes \"Cross median.\"");
				}
			}
		}
	}
}
