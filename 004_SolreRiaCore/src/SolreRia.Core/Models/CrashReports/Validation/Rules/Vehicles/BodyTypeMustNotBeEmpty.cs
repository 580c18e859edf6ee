/*
 * Adds a Required record targeting BodyType when a vehicle has no body type, with a message naming
 * the vehicle through the metadata provider's human-readable description.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
	public class BodyTypeMustNotBeEmpty : ValidationRuleBase<Vehicle>
	{
		public BodyTypeMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
		{
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
		{
			if (target.BodyType == null)
			{
				// Required rather than Error is the status used across these rules for a value
				// that was never entered.
				report.AddRecord(ValidationStatus.Required)
					.ForRule(this)
					.AddTarget(target, "BodyType")
					.Append("You must select the body type for " + MetadataProvider.GetHumanReadableDescription(target) + ".");
			}
		}
	}
}
