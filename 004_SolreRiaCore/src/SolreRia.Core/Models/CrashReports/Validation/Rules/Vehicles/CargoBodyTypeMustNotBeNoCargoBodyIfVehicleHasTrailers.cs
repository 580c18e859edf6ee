/*
 * Reports an Error when a vehicle has at least one trailer yet its cargo body type carries the
 * IsNo flag.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
	public class CargoBodyTypeMustNotBeNoCargoBodyIfVehicleHasTrailers : ValidationRuleBase<Vehicle>
	{
		public CargoBodyTypeMustNotBeNoCargoBodyIfVehicleHasTrailers(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
		{
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
		{
			// A null Trailers list is skipped, while an empty list reaches the Count test and
			// passes; for example Count 0 with IsNo raises nothing, Count 1 with IsNo raises an
			// Error.
			if (target.CargoBodyType == null || target.Trailers == null)
			{
				return;
			}

			if (target.Trailers.Count > 0 && target.CargoBodyType.IsNo)
			{
				report.AddRecord(ValidationStatus.Error)
					.ForRule(this)
					.AddTarget(target, nameof(Vehicle.CargoBodyType))
					.Append($"{MetadataProvider.GetHumanReadableDescription(target)}'s Cargo Body Type cannot be \"No cargo body\" if {MetadataProvider.GetHumanReadableDescription(target)} has a trailer.");
			}
		}
	}
}
