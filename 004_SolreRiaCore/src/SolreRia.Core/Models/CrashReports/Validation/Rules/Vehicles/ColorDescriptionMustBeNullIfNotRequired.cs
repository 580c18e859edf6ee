/*
 * Marks ColorDescription as Disallowed when it holds a value but Color is null or has no
 * RequiresDescription tag, the mirror of ColorDescriptionMustNotBeEmptyIfRequired.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
	public class ColorDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Vehicle>
	{
		public ColorDescriptionMustBeNullIfNotRequired(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
		{
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
		{
			if (target.Color == null || !target.Color.RequiresDescription)
			{
				// Any non-null string triggers the record; for example a Color without the tag and
				// a ColorDescription of "" yields Disallowed.
				if (target.ColorDescription is not null)
				{
					report.AddRecord(ValidationStatus.Disallowed)
						.ForRule(this)
						.AddTarget(target, nameof(Vehicle.ColorDescription))
						.Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Vehicle.ColorDescription)} must be null if {nameof(Vehicle.Color)} does not have the RequiresDescription tag.");
				}
			}
		}
	}
}
