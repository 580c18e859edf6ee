/*
 * Requires the barrier type description to stay null unless the selected barrier type carries the
 * RequiresDescription flag. The same applies when no barrier type is selected at all.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles {
	public class TrafficwayBarrierTypeDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Vehicle> {
		public TrafficwayBarrierTypeDescriptionMustBeNullIfNotRequired(IMetadataProvider<Vehicle> metadataProvider)
			: base(metadataProvider) {
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context) {
			if (target.TrafficwayBarrierType == null || !target.TrafficwayBarrierType.RequiresDescription) {
				// The test is strictly against null, so an empty or whitespace-only string still
				// counts as a value that has been set and draws the Error.
				if (target.TrafficwayBarrierTypeDescription != null) {  //Doesn't have "requires description" tag (or requires type is null), but has a value set
					report.AddRecord(ValidationStatus.Error)
								.ForRule(this)
								.AddTarget(target, nameof(target.TrafficwayBarrierTypeDescription))
								.Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.TrafficwayBarrierTypeDescription)} must be null if {nameof(target.TrafficwayBarrierType)} does not have the RequiresDescription tag.");
				}
			}
		}
	}
}
