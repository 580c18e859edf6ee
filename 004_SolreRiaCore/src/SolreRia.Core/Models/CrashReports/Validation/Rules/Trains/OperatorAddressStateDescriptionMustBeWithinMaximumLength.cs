/*
 * Supplies the Train's OperatorAddressStateDescription string to MaximumLengthValidationRuleBase
 * under the matching field name; this class sets no limit itself.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	public class
		OperatorAddressStateDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase
		<Train>
	{
		public OperatorAddressStateDescriptionMustBeWithinMaximumLength(
			IMetadataProvider<Train> metadataProvider)
			: base(metadataProvider, "OperatorAddressStateDescription")
		{
		}

		/// <summary>
		/// Returned raw, null included, so the base sees exactly what is stored on the Train.
		/// </summary>
		protected override string GetValue(Train target)
		{
			return target.OperatorAddressStateDescription;
		}
	}
}
