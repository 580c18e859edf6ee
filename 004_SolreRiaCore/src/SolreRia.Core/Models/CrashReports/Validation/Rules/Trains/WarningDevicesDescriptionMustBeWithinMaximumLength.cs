/*
 * Supplies the Train's WarningDevicesDescription string to MaximumLengthValidationRuleBase under
 * the matching field name; this class sets no limit.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	public class WarningDevicesDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Train>
	{
		public WarningDevicesDescriptionMustBeWithinMaximumLength(IMetadataProvider<Train> metadataProvider)
			: base(metadataProvider, "WarningDevicesDescription")
		{
		}

		/// <summary>
		/// Returned unchanged, null included, so the base sees the raw description.
		/// </summary>
		protected override string GetValue(Train target)
		{
			return target.WarningDevicesDescription;
		}
	}
}
