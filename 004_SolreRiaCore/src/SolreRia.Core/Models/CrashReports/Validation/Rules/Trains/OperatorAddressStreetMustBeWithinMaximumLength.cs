/*
 * Supplies the Train's OperatorAddressStreet string to MaximumLengthValidationRuleBase under the
 * matching field name; the limit is not decided in this class.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	public class OperatorAddressStreetMustBeWithinMaximumLength :
		MaximumLengthValidationRuleBase<Train>
	{
		public OperatorAddressStreetMustBeWithinMaximumLength(IMetadataProvider<Train> metadataProvider)
			: base(metadataProvider, "OperatorAddressStreet")
		{
		}

		/// <summary>
		/// No trimming happens here, so surrounding spaces count toward the measured length.
		/// </summary>
		protected override string GetValue(Train target)
		{
			return target.OperatorAddressStreet;
		}
	}
}
