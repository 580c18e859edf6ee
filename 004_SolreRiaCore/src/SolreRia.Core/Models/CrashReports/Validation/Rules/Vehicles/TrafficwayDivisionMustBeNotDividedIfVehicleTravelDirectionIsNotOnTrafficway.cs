/*
 * Requires the trafficway division to carry the default No tag when the vehicle's travel direction
 * is marked as not on a trafficway. Otherwise an Error is added against the division.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles {
	public class TrafficwayDivisionMustBeNotDividedIfVehicleTravelDirectionIsNotOnTrafficway : ValidationRuleBase<Vehicle> {
		public TrafficwayDivisionMustBeNotDividedIfVehicleTravelDirectionIsNotOnTrafficway(IMetadataProvider<Vehicle> metadataProvider)
			: base(metadataProvider) {
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context) {
			if (target.TravelDirection == null) { return; }

			if (target.TravelDirection.IsNotOnTrafficway) {
				// Unlike the other division rules, this match goes through HasTags with
				// CommonTags.Default("No") rather than a boolean property on the division. A null
				// division fails before the tag lookup runs.
				if (target.TrafficwayDivision == null || !ReferenceDataExtensions.HasTags(target.TrafficwayDivision, CommonTags.Default("No"))) {
					report.AddRecord(ValidationStatus.Error)
								.ForRule(this)
								.AddTarget(target, nameof(target.TrafficwayDivision))
								.Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.TrafficwayDivision)} must be \"Not divided\" if {nameof(target.TravelDirection)} is NotOnTrafficway.");
				}
			}
		}
	}
}
