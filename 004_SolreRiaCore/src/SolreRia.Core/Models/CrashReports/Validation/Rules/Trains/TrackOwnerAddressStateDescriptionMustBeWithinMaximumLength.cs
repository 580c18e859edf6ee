/*
 * Supplies the Train's TrackOwnerAddressStateDescription string to MaximumLengthValidationRuleBase
 * under the matching field name; no length limit appears in this class.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	public class
		TrackOwnerAddressStateDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase
		<Train>
	{
		public TrackOwnerAddressStateDescriptionMustBeWithinMaximumLength(
			IMetadataProvider<Train> metadataProvider)
			: base(metadataProvider, "TrackOwnerAddressStateDescription")
		{
		}

		/// <summary>
		/// Returned as stored, null included; the base owns the comparison against the limit.
		/// </summary>
		protected override string GetValue(Train target)
		{
			return target.TrackOwnerAddressStateDescription;
		}
	}
}
