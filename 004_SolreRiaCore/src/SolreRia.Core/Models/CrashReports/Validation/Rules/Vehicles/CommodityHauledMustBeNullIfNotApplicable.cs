/*
 * Disallows any CommodityHauled value when the commodity is flagged unknown or the vehicle
 * configuration has IsNo; a null commodity passes at once.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
	public class CommodityHauledMustBeNullIfNotApplicable : ValidationRuleBase<Vehicle>
	{
		public CommodityHauledMustBeNullIfNotApplicable(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
		{
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
		{
			if (target.CommodityHauled == null)
			{
				return;
			}

			// A null VehicleConfiguration does not count as IsNo, so with the unknown flag false
			// and no configuration a commodity is allowed; since only null passes the first check,
			// an empty string is still reported here.
			if (target.IsCommodityHauledUnknown || (target.VehicleConfiguration != null && target.VehicleConfiguration.IsNo))
			{
				report.AddRecord(ValidationStatus.Disallowed)
					.ForRule(this)
					.AddTarget(target, nameof(Vehicle.CommodityHauled))
					.Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Vehicle.CommodityHauled)} must be null if {nameof(Vehicle.IsCommodityHauledUnknown)} is true or {nameof(Vehicle.VehicleConfiguration)} has the No tag.");
			}
		}
	}
}
