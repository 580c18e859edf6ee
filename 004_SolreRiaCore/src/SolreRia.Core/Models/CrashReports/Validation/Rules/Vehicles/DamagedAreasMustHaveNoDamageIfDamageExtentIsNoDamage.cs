/*
 * When DamageExtent has IsNo, requires DamagedAreas to include at least one area with IsNoDamage,
 * and otherwise reports Disallowed on DamagedAreas.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
	public class DamagedAreasMustHaveNoDamageIfDamageExtentIsNoDamage : ValidationRuleBase<Vehicle>
	{
		public DamagedAreasMustHaveNoDamageIfDamageExtentIsNoDamage(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
		{
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
		{
			if (target.DamageExtent == null)
			{
				return;
			}

			// A null or empty list is skipped, so the empty case is reported only by
			// DamagedAreasMustNotBeEmpty.
			if (target.DamagedAreas == null || target.DamagedAreas.Count == 0)
			{
				return;
			}

			if (target.DamageExtent.IsNo)
			{
				// Any is an existence test only: a list holding a NoDamage area plus another area
				// passes here, while a list holding just other areas fails.
				if (!target.DamagedAreas.Any(area => area.IsNoDamage))
				{
					report.AddRecord(ValidationStatus.Disallowed)
						.ForRule(this)
						.AddTarget(target, nameof(Vehicle.DamagedAreas))
						.Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Vehicle.DamagedAreas)} must have one item with the NoDamage tag if {nameof(Vehicle.DamageExtent)} has the No tag.");
				}
			}
		}
	}
}
