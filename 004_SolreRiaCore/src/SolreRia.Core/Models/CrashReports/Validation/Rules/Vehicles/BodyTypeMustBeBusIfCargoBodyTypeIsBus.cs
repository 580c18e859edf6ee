/*
 * Reports an Error on a vehicle's BodyType when its CargoBodyType has the IsBus flag but its
 * BodyType lacks IsBusUsage.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
	public class BodyTypeMustBeBusIfCargoBodyTypeIsBus : ValidationRuleBase<Vehicle>
	{
		public BodyTypeMustBeBusIfCargoBodyTypeIsBus(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
		{
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
		{
			// With either value null there is nothing to compare, so no Error is raised; the null
			// cases are checked as Required by BodyTypeMustNotBeEmpty and
			// CargoBodyTypeMustNotBeEmpty.
			if (target.BodyType == null || target.CargoBodyType == null)
			{
				return;
			}

			if (target.CargoBodyType.IsBus && !target.BodyType.IsBusUsage)
			{
				report.AddRecord(ValidationStatus.Error)
					.ForRule(this)
					.AddTarget(target, "BodyType")
					.Append(MetadataProvider.GetHumanReadableDescription(target) + " needs a bus body type if its Cargo Body Type is \"Bus\".");
			}
		}
	}
}
