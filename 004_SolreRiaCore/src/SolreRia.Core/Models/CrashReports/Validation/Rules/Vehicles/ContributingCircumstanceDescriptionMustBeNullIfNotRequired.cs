/*
 * Marks ContributingCircumstanceDescription as Disallowed when it holds a value while
 * ContributingCircumstance is null or lacks RequiresDescription; the message uses the code
 * description of the vehicle.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
	public class ContributingCircumstanceDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Vehicle>
	{
		public ContributingCircumstanceDescriptionMustBeNullIfNotRequired(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
		{
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
		{
			if (target.ContributingCircumstance == null || !target.ContributingCircumstance.RequiresDescription)
			{
				// Only null passes; an empty or whitespace description is reported, unlike the
				// blank check in ContributingCircumstanceDescriptionMustNotBeEmptyIfRequired.
				if (target.ContributingCircumstanceDescription is not null)
				{
					report.AddRecord(ValidationStatus.Disallowed)
						.ForRule(this)
						.AddTarget(target, nameof(Vehicle.ContributingCircumstanceDescription))
						.Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Vehicle.ContributingCircumstanceDescription)} must be null if {nameof(Vehicle.ContributingCircumstance)} does not have the RequiresDescription tag.");
				}
			}
		}
	}
}
