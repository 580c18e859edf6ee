/*
 * Supplies the Train's ActiveWarningDeviceStatusesDescription string to
 * MaximumLengthValidationRuleBase under the matching field name; no length limit is set in this
 * class.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	public class
		ActiveWarningDeviceStatusesDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase
		<Train>
	{
		public ActiveWarningDeviceStatusesDescriptionMustBeWithinMaximumLength(
			IMetadataProvider<Train> metadataProvider)
			: base(metadataProvider, "ActiveWarningDeviceStatusesDescription")
		{
		}

		/// <summary>
		/// The value is returned as is, including null, so any null handling belongs to the base.
		/// </summary>
		protected override string GetValue(Train target)
		{
			return target.ActiveWarningDeviceStatusesDescription;
		}
	}
}
