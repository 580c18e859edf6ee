/*
 * Supplies the Train's ActiveWarningDeviceStatuses list to
 * ListCannotContainNullValidationRuleBase, together with the field name
 * "ActiveWarningDeviceStatuses" passed to the base constructor.
 */
using System.Collections;
using ECrash.Core.Models;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	public class
		ActiveWarningDeviceStatusesCannotContainNull : ListCannotContainNullValidationRuleBase<Train>
	{
		public ActiveWarningDeviceStatusesCannotContainNull(IMetadataProvider<Train> metadataProvider)
			: base(metadataProvider, "ActiveWarningDeviceStatuses")
		{
		}

		/// <summary>
		/// Returns the property itself as a non-generic IList, null included; the base decides what
		/// to do with it.
		/// </summary>
		protected override IList GetValue(Train target)
		{
			return target.ActiveWarningDeviceStatuses;
		}
	}
}
