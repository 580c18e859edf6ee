/*
 * Supplies the Train's TrackOwnerAddressStreet string to MaximumLengthValidationRuleBase under the
 * matching field name; the limit is decided outside this class.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	public class TrackOwnerAddressStreetMustBeWithinMaximumLength :
		MaximumLengthValidationRuleBase<Train>
	{
		public TrackOwnerAddressStreetMustBeWithinMaximumLength(
			IMetadataProvider<Train> metadataProvider)
			: base(metadataProvider, "TrackOwnerAddressStreet")
		{
		}

		/// <summary>
		/// No trimming or normalizing happens here, so the base measures the string exactly as
		/// stored.
		/// </summary>
		protected override string GetValue(Train target)
		{
			return target.TrackOwnerAddressStreet;
		}
	}
}
