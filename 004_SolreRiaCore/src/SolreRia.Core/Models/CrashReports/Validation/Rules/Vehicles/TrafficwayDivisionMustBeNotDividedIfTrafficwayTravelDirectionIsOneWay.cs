/*
 * For a one-way trafficway, the trafficway division must carry the IsDefaultForOneWay flag, and a
 * missing division also fails. A vehicle with no trafficway travel direction is skipped.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles {
	public class TrafficwayDivisionMustBeNotDividedIfTrafficwayTravelDirectionIsOneWay : ValidationRuleBase<Vehicle> {
		public TrafficwayDivisionMustBeNotDividedIfTrafficwayTravelDirectionIsOneWay(IMetadataProvider<Vehicle> metadataProvider)
			: base(metadataProvider) {
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context) {
			if (target.TrafficwayTravelDirection == null) { return; }

			if (target.TrafficwayTravelDirection.IsOneWay) {
				// The check reads IsDefaultForOneWay rather than IsNo. Which division value
				// satisfies it therefore depends on how that flag is set in the reference data.
				if (target.TrafficwayDivision == null || !target.TrafficwayDivision.IsDefaultForOneWay) {
					report.AddRecord(ValidationStatus.Error)
								.ForRule(this)
								.AddTarget(target, nameof(target.TrafficwayDivision))
								.Append($"Trafficway division for {MetadataProvider.GetHumanReadableDescription(target)} must be \"Not divided\" if travel direction is one-way.");
				}
			}
		}
	}
}
