/*
 * Supplies the Train's TrackOwnerAddressPostalCode string to MaximumLengthValidationRuleBase under
 * the matching field name; this class does not fix a maximum.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	public class TrackOwnerAddressPostalCodeMustBeWithinMaximumLength :
		MaximumLengthValidationRuleBase<Train>
	{
		public TrackOwnerAddressPostalCodeMustBeWithinMaximumLength(
			IMetadataProvider<Train> metadataProvider)
			: base(metadataProvider, "TrackOwnerAddressPostalCode")
		{
		}

		/// <summary>
		/// The value is passed raw, so spaces inside a postal code count toward its length.
		/// </summary>
		protected override string GetValue(Train target)
		{
			return target.TrackOwnerAddressPostalCode;
		}
	}
}
