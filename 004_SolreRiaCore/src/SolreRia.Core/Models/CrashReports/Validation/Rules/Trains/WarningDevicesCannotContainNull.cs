/*
 * Supplies the Train's WarningDevices list to ListCannotContainNullValidationRuleBase, with
 * "WarningDevices" passed to the base constructor as the field name.
 */
using System.Collections;
using ECrash.Core.Models;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	public class WarningDevicesCannotContainNull : ListCannotContainNullValidationRuleBase<Train>
	{
		public WarningDevicesCannotContainNull(IMetadataProvider<Train> metadataProvider)
			: base(metadataProvider, "WarningDevices")
		{
		}

		/// <summary>
		/// Handed over as a non-generic IList, null included; the base decides how a missing list
		/// is treated.
		/// </summary>
		protected override IList GetValue(Train target)
		{
			return target.WarningDevices;
		}
	}
}
