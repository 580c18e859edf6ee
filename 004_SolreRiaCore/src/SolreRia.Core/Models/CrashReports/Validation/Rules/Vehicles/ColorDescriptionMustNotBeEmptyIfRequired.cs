/*
 * Requires a ColorDescription that is not null, empty or whitespace, but only when a Color is
 * selected and it has RequiresDescription.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
	public class ColorDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Vehicle>
	{
		public ColorDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
		{
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
		{
			// A null Color is reported by ColorMustNotBeEmpty, not here.
			if (target.Color == null)
			{
				return;
			}

			// Colors without the tag accept any description state in this rule.
			if (!target.Color.RequiresDescription)
			{
				return;
			}

			if (string.IsNullOrWhiteSpace(target.ColorDescription))
			{
				report.AddRecord(ValidationStatus.Required)
					.ForRule(this)
					.AddTarget(target, nameof(Vehicle.ColorDescription))
					.Append("You must describe the color of " + MetadataProvider.GetHumanReadableDescription(target) + ".");
			}
		}
	}
}
