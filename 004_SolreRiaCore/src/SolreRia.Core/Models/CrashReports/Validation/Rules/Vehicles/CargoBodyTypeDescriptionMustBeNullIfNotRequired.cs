/*
 * Marks CargoBodyTypeDescription as Disallowed when it holds any value while the cargo body type
 * is null or lacks RequiresDescription; the message uses the code description, not the
 * human-readable one.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
	public class CargoBodyTypeDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Vehicle>
	{
		public CargoBodyTypeDescriptionMustBeNullIfNotRequired(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
		{
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
		{
			if (target.CargoBodyType == null || !target.CargoBodyType.RequiresDescription)
			{
				// The test is "is not null", so an empty or whitespace string is reported here
				// too, unlike the IsNullOrWhiteSpace check in
				// CargoBodyTypeDescriptionMustNotBeEmptyIfRequired.
				if (target.CargoBodyTypeDescription is not null)
				{
					report.AddRecord(ValidationStatus.Disallowed)
						.ForRule(this)
						.AddTarget(target, nameof(Vehicle.CargoBodyTypeDescription))
						.Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Vehicle.CargoBodyTypeDescription)} must be null if {nameof(Vehicle.CargoBodyType)} does not have the RequiresDescription tag.");
				}
			}
		}
	}
}
