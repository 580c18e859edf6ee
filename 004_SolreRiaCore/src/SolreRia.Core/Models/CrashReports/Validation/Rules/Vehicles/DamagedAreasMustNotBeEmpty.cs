/*
 * Adds a Required record on DamagedAreas when the list has no items, asking which areas of the
 * vehicle were damaged.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
	public class DamagedAreasMustNotBeEmpty : ValidationRuleBase<Vehicle>
	{
		public DamagedAreasMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
		{
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
		{
			// Count 0 is the only trigger; which items the list holds is checked by
			// DamagedAreasMustOnlyUseValidValues and
			// DamagedAreasMustHaveNoDamageIfDamageExtentIsNoDamage.
			if (target.DamagedAreas.Count == 0)
			{
				report.AddRecord(ValidationStatus.Required)
					.ForRule(this)
					.AddTarget(target, "DamagedAreas")
					.Append("You must select which areas of " + MetadataProvider.GetHumanReadableDescription(target) + " were damaged.");
			}
		}
	}
}
