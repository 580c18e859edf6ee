/*
 * Supplies the Train's OperatorAddressPostalCode string to MaximumLengthValidationRuleBase under
 * the matching field name; the maximum is not chosen here.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	public class OperatorAddressPostalCodeMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Train>
	{
		public OperatorAddressPostalCodeMustBeWithinMaximumLength(
			IMetadataProvider<Train> metadataProvider)
			: base(metadataProvider, "OperatorAddressPostalCode")
		{
		}

		/// <summary>
		/// The value is not trimmed or normalized, so its length is measured exactly as stored.
		/// </summary>
		protected override string GetValue(Train target)
		{
			return target.OperatorAddressPostalCode;
		}
	}
}
