/*
 * Reports Disallowed on DamagedAreas when any item lacks IsValidForDamagedAreas; one bad area
 * among valid ones is enough, and a single record is added however many are bad.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
	public class DamagedAreasMustOnlyUseValidValues : ValidationRuleBase<Vehicle>
	{
		public DamagedAreasMustOnlyUseValidValues(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
		{
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
		{
			// Any would also be false for an empty list, so this return only skips the scan; the
			// empty case itself is DamagedAreasMustNotBeEmpty's concern.
			if (target.DamagedAreas.Count == 0)
			{
				return;
			}

			if (target.DamagedAreas.Any(x => !x.IsValidForDamagedAreas))
			{
				report.AddRecord(ValidationStatus.Disallowed)
					.ForRule(this)
					.AddTarget(target, nameof(Vehicle.DamagedAreas))
					.Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Vehicle.DamagedAreas)} can only contain {nameof(VehicleArea)} values that have the {nameof(VehicleArea.IsValidForDamagedAreas)} tag.");
			}
		}
	}
}
