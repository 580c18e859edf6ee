/*
 * Supplies the Train's EquipmentStatuses list to ListCannotContainNullValidationRuleBase, passing
 * "EquipmentStatuses" to the base constructor as the field name.
 */
using System.Collections;
using ECrash.Core.Models;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	public class EquipmentStatusesCannotContainNull : ListCannotContainNullValidationRuleBase<Train>
	{
		public EquipmentStatusesCannotContainNull(IMetadataProvider<Train> metadataProvider)
			: base(metadataProvider, "EquipmentStatuses")
		{
		}

		/// <summary>
		/// Returned as a non-generic IList, null included; the base decides what to do with it.
		/// </summary>
		protected override IList GetValue(Train target)
		{
			return target.EquipmentStatuses;
		}
	}
}
