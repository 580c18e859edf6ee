/*
 * Adds a Required record targeting Color when none is selected, the case that both
 * color-description rules skip.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
	public class ColorMustNotBeEmpty : ValidationRuleBase<Vehicle>
	{
		public ColorMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
		{
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
		{
			if (target.Color == null)
			{
				report.AddRecord(ValidationStatus.Required)
					.ForRule(this)
					.AddTarget(target, nameof(Vehicle.Color))
					.Append("You must select the color of " + MetadataProvider.GetHumanReadableDescription(target) + ".");
			}
		}
	}
}
