/*
 * Adds a Required record when no trafficway barrier type is selected, asking which barriers were
 * on the road the vehicle was traveling.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles {
	public class TrafficwayBarrierTypeMustNotBeEmpty : ValidationRuleBase<Vehicle> {
		public TrafficwayBarrierTypeMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider) {
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context) {
			// Only null is checked here, so the No value counts as a selection and passes.
			if (target.TrafficwayBarrierType == null) {
				report.AddRecord(ValidationStatus.Required)
							.ForRule(this)
							.AddTarget(target, nameof(target.TrafficwayBarrierType))
							.Append($"You must indicate what type of barriers were present on the road on which {MetadataProvider.GetHumanReadableDescription(target)} was traveling.");
			}
		}
	}
}
