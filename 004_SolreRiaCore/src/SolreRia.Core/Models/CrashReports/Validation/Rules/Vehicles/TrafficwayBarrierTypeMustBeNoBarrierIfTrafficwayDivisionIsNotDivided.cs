/*
 * When the trafficway division is the No value, the barrier type must also be the No value, and a
 * missing barrier type fails as well. A vehicle with no division selected is not checked.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles {
	public class TrafficwayBarrierTypeMustBeNoBarrierIfTrafficwayDivisionIsNotDivided : ValidationRuleBase<Vehicle> {
		public TrafficwayBarrierTypeMustBeNoBarrierIfTrafficwayDivisionIsNotDivided(IMetadataProvider<Vehicle> metadataProvider)
			: base(metadataProvider) {
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context) {
			if (target.TrafficwayDivision == null) { return; }

			if (target.TrafficwayDivision.IsNo) {
				// Null is tested first, so IsNo is never read on a missing barrier type. The
				// missing case is reported as an Error rather than skipped.
				if (target.TrafficwayBarrierType == null || !target.TrafficwayBarrierType.IsNo) {
					report.AddRecord(ValidationStatus.Error)
							.ForRule(this)
							.AddTarget(target, nameof(target.TrafficwayBarrierType))
							.Append($"Barrier type for {MetadataProvider.GetHumanReadableDescription(target)} must be \"No Barrier\" if the trafficway is \"Not Divided.\"");
				}
			}
		}
	}
}
