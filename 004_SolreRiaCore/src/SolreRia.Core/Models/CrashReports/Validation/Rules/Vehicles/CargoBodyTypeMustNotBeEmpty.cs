/*
 * Adds a Required record on CargoBodyType when it is null; the other cargo body rules in this
 * folder return early on a null cargo body type, so this is the rule that reports its absence.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
	public class CargoBodyTypeMustNotBeEmpty : ValidationRuleBase<Vehicle>
	{
		public CargoBodyTypeMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
		{
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
		{
			if (target.CargoBodyType == null)
			{
				report.AddRecord(ValidationStatus.Required)
					.ForRule(this)
					.AddTarget(target, "CargoBodyType")
					.Append("You must select the cargo body type for " + MetadataProvider.GetHumanReadableDescription(target) + ".");
			}
		}
	}
}
