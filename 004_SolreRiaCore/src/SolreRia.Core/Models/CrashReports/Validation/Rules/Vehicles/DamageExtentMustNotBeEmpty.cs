/*
 * Adds a Required record targeting DamageExtent when it is null, with a message naming the vehicle
 * through the metadata provider's human-readable description.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
	public class DamageExtentMustNotBeEmpty : ValidationRuleBase<Vehicle>
	{
		public DamageExtentMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
		{
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
		{
			if (target.DamageExtent == null)
			{
				report.AddRecord(ValidationStatus.Required)
					.ForRule(this)
					.AddTarget(target, "DamageExtent")
					.Append("You must indicate the extent of the damage to " + MetadataProvider.GetHumanReadableDescription(target) + ".");
			}
		}
	}
}
