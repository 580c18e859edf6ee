/*
 * Adds a Required record on EmergencyVehicleUsage when it is null; the message asks if and how the
 * vehicle was used as an emergency vehicle, so a value is needed even for vehicles that were not
 * used as one.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
	public class EmergencyVehicleUsageMustNotBeEmpty : ValidationRuleBase<Vehicle>
	{
		public EmergencyVehicleUsageMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
		{
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
		{
			if (target.EmergencyVehicleUsage == null)
			{
				report.AddRecord(ValidationStatus.Required)
					.ForRule(this)
					.AddTarget(target, "EmergencyVehicleUsage")
					.Append("You must indicate if and how " + MetadataProvider.GetHumanReadableDescription(target) + " was being used as an emergency vehicle at the time of the crash.");
			}
		}
	}
}
