/*
 * Supplies the Train's AdvanceWarningDevices list to ListCannotContainNullValidationRuleBase, with
 * "AdvanceWarningDevices" given to the base constructor as the field name.
 */
using System.Collections;
using ECrash.Core.Models;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	public class AdvanceWarningDevicesCannotContainNull : ListCannotContainNullValidationRuleBase<Train>
	{
		public AdvanceWarningDevicesCannotContainNull(IMetadataProvider<Train> metadataProvider)
			: base(metadataProvider, "AdvanceWarningDevices")
		{
		}

		/// <summary>
		/// Handed over as a non-generic IList, so the base sees the items without their element
		/// type.
		/// </summary>
		protected override IList GetValue(Train target)
		{
			return target.AdvanceWarningDevices;
		}
	}
}
