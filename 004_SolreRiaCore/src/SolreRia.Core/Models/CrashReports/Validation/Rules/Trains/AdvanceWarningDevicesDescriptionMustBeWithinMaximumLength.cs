/*
 * Supplies the Train's AdvanceWarningDevicesDescription string to MaximumLengthValidationRuleBase
 * under the matching field name; the limit itself is not chosen here.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	public class
		AdvanceWarningDevicesDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase
		<Train>
	{
		public AdvanceWarningDevicesDescriptionMustBeWithinMaximumLength(
			IMetadataProvider<Train> metadataProvider)
			: base(metadataProvider, "AdvanceWarningDevicesDescription")
		{
		}

		/// <summary>
		/// Returned unchanged, null included; the base decides how a missing value is treated.
		/// </summary>
		protected override string GetValue(Train target)
		{
			return target.AdvanceWarningDevicesDescription;
		}
	}
}
