/*
 * Requires a DistanceTraveledAfterImpact value, asked for in feet, unless the unknown flag is set.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
	public class DistanceTraveledAfterImpactMustNotBeEmptyIfApplicable : ValidationRuleBase<Vehicle>
	{
		public DistanceTraveledAfterImpactMustNotBeEmptyIfApplicable(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
		{
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
		{
			if (!target.IsDistanceTraveledAfterImpactUnknown)
			{
				// Only HasValue is tested, so zero is accepted: flag false with 0 passes, flag
				// false with null gets a Required record.
				if (!target.DistanceTraveledAfterImpact.HasValue)
				{
					report.AddRecord(ValidationStatus.Required)
						.ForRule(this)
						.AddTarget(target, "DistanceTraveledAfterImpact")
						.Append("You must enter the distance in feet that " + MetadataProvider.GetHumanReadableDescription(target) + " traveled after impact.");
				}
			}
		}
	}
}
