/*
 * Cross-checks a vehicle against its driver, raising an Error when the cargo body type has
 * IsEndorsementRequired but the driver's endorsement compliance has AreEndorsementsRequired false.
 * The record targets both the vehicle's CargoBodyType and the driver's EndorsementCompliance.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
	public class CargoBodyTypeMustNotRequireEndorsementIfDriverEndorsementComplianceDoesNotRequireEndorsements : ValidationRuleBase<Vehicle>
	{
		/// <summary>
		/// Describes the driver in the message; the inherited MetadataProvider only describes the
		/// Vehicle.
		/// </summary>
		protected IMetadataProvider<Driver> driverMetadataProvider;

		public CargoBodyTypeMustNotRequireEndorsementIfDriverEndorsementComplianceDoesNotRequireEndorsements(IMetadataProvider<Vehicle> metadataProvider, IMetadataProvider<Driver> driverMetadataProvider) : base(metadataProvider)
		{
			this.driverMetadataProvider = driverMetadataProvider;
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
		{
			// Driver is tested before Driver.EndorsementCompliance so the second is never read on
			// a null driver; any missing value ends the check silently.
			if (target.Driver == null || target.Driver.EndorsementCompliance == null || target.CargoBodyType == null)
			{
				return;
			}

			if (!target.Driver.EndorsementCompliance.AreEndorsementsRequired && target.CargoBodyType.IsEndorsementRequired)
			{
				report.AddRecord(ValidationStatus.Error)
					.ForRule(this)
					.AddTarget(target, nameof(Vehicle.CargoBodyType))
					.AddTarget(target.Driver, nameof(Driver.EndorsementCompliance))
					.Append(MetadataProvider.GetHumanReadableDescription(target) + "'s Cargo Body Type (\"" + target.CargoBodyType.Name + "\") requires a license endorsement,")
					.Append($" but {driverMetadataProvider.GetHumanReadableDescription(target.Driver)}'s Endorsement Compliance is \"{target.Driver.EndorsementCompliance.Name}.\"");
			}
		}
	}
}
