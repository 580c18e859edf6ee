/*
 * Adds a Required record when the selected barrier type carries the RequiresDescription flag but
 * its description is null, empty or only whitespace.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles {
	public class TrafficwayBarrierTypeDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Vehicle> {
		public TrafficwayBarrierTypeDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Vehicle> metadataProvider)
			: base(metadataProvider) {
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context) {
			// With no barrier type selected there is no flag to read, so the rule returns and the
			// empty-type rule reports that case.
			if (target.TrafficwayBarrierType == null) { return; }
			if (!target.TrafficwayBarrierType.RequiresDescription) { return; }

			if (string.IsNullOrWhiteSpace(target.TrafficwayBarrierTypeDescription)) {
				report.AddRecord(ValidationStatus.Required)
							.ForRule(this)
							.AddTarget(target, nameof(target.TrafficwayBarrierTypeDescription))
							.Append($"You must describe the trafficway barrier type present for {MetadataProvider.GetHumanReadableDescription(target)}.");
			}
		}
	}
}
