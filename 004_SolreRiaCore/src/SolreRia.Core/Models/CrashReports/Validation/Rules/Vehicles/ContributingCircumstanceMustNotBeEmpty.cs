/*
 * Adds a Required record on ContributingCircumstance when it is null; the message asks for the
 * circumstance "if any", yet the code requires some value for every vehicle.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
	public class ContributingCircumstanceMustNotBeEmpty : ValidationRuleBase<Vehicle>
	{
		public ContributingCircumstanceMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
		{
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
		{
			if (target.ContributingCircumstance == null)
			{
				report.AddRecord(ValidationStatus.Required)
					.ForRule(this)
					.AddTarget(target, nameof(Vehicle.ContributingCircumstance))
					.Append("You must select the contributing circumstance (if any) that applied to " + MetadataProvider.GetHumanReadableDescription(target) + ".");
			}
		}
	}
}
