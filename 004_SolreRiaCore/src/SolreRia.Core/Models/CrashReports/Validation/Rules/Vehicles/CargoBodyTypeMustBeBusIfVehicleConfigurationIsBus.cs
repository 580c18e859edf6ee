/*
 * Reports an Error on CargoBodyType when the vehicle configuration has IsBus but the cargo body
 * type does not, so a bus configuration forces a bus cargo body.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
	public class CargoBodyTypeMustBeBusIfVehicleConfigurationIsBus : ValidationRuleBase<Vehicle>
	{
		public CargoBodyTypeMustBeBusIfVehicleConfigurationIsBus(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
		{
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
		{
			// The message reads VehicleConfiguration.Name, so this guard also keeps that
			// interpolation from reading a null configuration; with either value missing the rule
			// stays silent.
			if (target.VehicleConfiguration == null || target.CargoBodyType == null)
			{
				return;
			}

			if (target.VehicleConfiguration.IsBus && !target.CargoBodyType.IsBus)
			{
				report.AddRecord(ValidationStatus.Error)
					.ForRule(this)
					.AddTarget(target, nameof(Vehicle.CargoBodyType))
					.Append($"{MetadataProvider.GetHumanReadableDescription(target)}'s {nameof(Vehicle.CargoBodyType)} needs to be \"Bus\" if the {nameof(Vehicle.VehicleConfiguration)} is \"{target.VehicleConfiguration.Name}.\"");
			}
		}
	}
}
