/*
 * Supplies the Train's TrackOwnerAddressCity string to MaximumLengthValidationRuleBase under the
 * matching field name; the limit itself is not chosen in this class.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	public class TrackOwnerAddressCityMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Train>
	{
		public TrackOwnerAddressCityMustBeWithinMaximumLength(
			IMetadataProvider<Train> metadataProvider)
			: base(metadataProvider, "TrackOwnerAddressCity")
		{
		}

		/// <summary>
		/// Returned unchanged, so a null city reaches the base as null.
		/// </summary>
		protected override string GetValue(Train target)
		{
			return target.TrackOwnerAddressCity;
		}
	}
}
