/*
 * Feeds CommodityHauled into MaximumLengthValidationRuleBase by passing the field name to the base
 * constructor and returning the value, possibly null, from GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
	public class CommodityHauledMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
	{
		public CommodityHauledMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider, nameof(Vehicle.CommodityHauled))
		{
		}

		protected override string GetValue(Vehicle target)
		{
			return target.CommodityHauled;
		}
	}
}
