/*
 * When the distance is flagged unknown, disallows a DistanceTraveledAfterImpact value; the field
 * is nullable, so any stored number, zero included, is reported.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
	public class DistanceTraveledAfterImpactMustBeNullIfUnknown : ValidationRuleBase<Vehicle>
	{
		public DistanceTraveledAfterImpactMustBeNullIfUnknown(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
		{
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
		{
			// With the flag false nothing is checked here; requiring a value in that case is done
			// by DistanceTraveledAfterImpactMustNotBeEmptyIfApplicable.
			if (target.IsDistanceTraveledAfterImpactUnknown)
			{
				if (target.DistanceTraveledAfterImpact.HasValue)
				{
					report.AddRecord(ValidationStatus.Disallowed)
						.ForRule(this)
						.AddTarget(target, nameof(Vehicle.DistanceTraveledAfterImpact))
						.Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Vehicle.DistanceTraveledAfterImpact)} must be null if {nameof(Vehicle.IsDistanceTraveledAfterImpactUnknown)} is true.");
				}
			}
		}
	}
}
