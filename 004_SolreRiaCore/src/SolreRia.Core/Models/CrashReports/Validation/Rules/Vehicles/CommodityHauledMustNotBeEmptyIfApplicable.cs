/*
 * Requires a CommodityHauled that is not blank unless the configuration has IsNo or the commodity
 * is flagged unknown, the same two cases in which CommodityHauledMustBeNullIfNotApplicable demands
 * null.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
	public class CommodityHauledMustNotBeEmptyIfApplicable : ValidationRuleBase<Vehicle>
	{
		public CommodityHauledMustNotBeEmptyIfApplicable(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
		{
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
		{
			// A null configuration is not an exemption, so a vehicle with no configuration and a
			// blank commodity still gets a Required record.
			if (target.VehicleConfiguration != null && target.VehicleConfiguration.IsNo)
			{
				return;
			}

			if (target.IsCommodityHauledUnknown)
			{
				return;
			}

			if (string.IsNullOrWhiteSpace(target.CommodityHauled))
			{
				report.AddRecord(ValidationStatus.Required)
					.ForRule(this)
					.AddTarget(target, nameof(Vehicle.CommodityHauled))
					.Append("You must enter the commodity hauled by " + MetadataProvider.GetHumanReadableDescription(target) + ".");
			}
		}
	}
}
