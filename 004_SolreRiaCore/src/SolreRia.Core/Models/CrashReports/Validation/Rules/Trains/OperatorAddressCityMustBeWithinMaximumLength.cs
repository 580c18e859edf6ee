/*
 * Supplies the Train's OperatorAddressCity string to MaximumLengthValidationRuleBase under the
 * matching field name; the limit comes from outside this class.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	public class OperatorAddressCityMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Train>
	{
		public OperatorAddressCityMustBeWithinMaximumLength(IMetadataProvider<Train> metadataProvider)
			: base(metadataProvider, "OperatorAddressCity")
		{
		}

		/// <summary>
		/// Passed to the base unchanged, null included, with no trimming first.
		/// </summary>
		protected override string GetValue(Train target)
		{
			return target.OperatorAddressCity;
		}
	}
}
