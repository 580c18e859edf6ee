/*
 * Requires a ContributingCircumstanceDescription that is not null, empty or whitespace, but only
 * when a contributing circumstance is selected and it has RequiresDescription.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
	public class ContributingCircumstanceDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Vehicle>
	{
		public ContributingCircumstanceDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
		{
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
		{
			// A missing circumstance is reported by ContributingCircumstanceMustNotBeEmpty, not
			// here.
			if (target.ContributingCircumstance == null)
			{
				return;
			}

			if (!target.ContributingCircumstance.RequiresDescription)
			{
				return;
			}

			// For example a tagged circumstance with a description of "  " gets a Required record,
			// as null would.
			if (string.IsNullOrWhiteSpace(target.ContributingCircumstanceDescription))
			{
				report.AddRecord(ValidationStatus.Required)
					.ForRule(this)
					.AddTarget(target, nameof(Vehicle.ContributingCircumstanceDescription))
					.Append("You must describe the contributing circumstance for " + MetadataProvider.GetHumanReadableDescription(target) + ".");
			}
		}
	}
}
