/*
 * Requires a CargoBodyTypeDescription that is not null, empty or whitespace, but only when a cargo
 * body type is chosen and it has RequiresDescription.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
	public class CargoBodyTypeDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Vehicle>
	{
		public CargoBodyTypeDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
		{
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
		{
			// A null cargo body type produces nothing here; CargoBodyTypeMustNotBeEmpty reports
			// that case.
			if (target.CargoBodyType == null)
			{
				return;
			}

			if (!target.CargoBodyType.RequiresDescription)
			{
				return;
			}

			// IsNullOrWhiteSpace means a description of "   " counts as missing and gets a
			// Required record, the same as null.
			if (string.IsNullOrWhiteSpace(target.CargoBodyTypeDescription))
			{
				report.AddRecord(ValidationStatus.Required)
					.ForRule(this)
					.AddTarget(target, nameof(Vehicle.CargoBodyTypeDescription))
					.Append("You must describe the cargo body type of " + MetadataProvider.GetHumanReadableDescription(target) + ".");
			}
		}
	}
}
