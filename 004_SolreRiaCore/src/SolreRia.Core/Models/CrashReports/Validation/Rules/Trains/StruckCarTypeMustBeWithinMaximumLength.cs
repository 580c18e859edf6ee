/*
 * Supplies the Train's StruckCarType string to MaximumLengthValidationRuleBase under the field
 * name "StruckCarType"; no limit is set here.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	public class StruckCarTypeMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Train>
	{
		public StruckCarTypeMustBeWithinMaximumLength(IMetadataProvider<Train> metadataProvider)
			: base(metadataProvider, "StruckCarType")
		{
		}

		/// <summary>
		/// The stored value, null included, is handed to the base without change.
		/// </summary>
		protected override string GetValue(Train target)
		{
			return target.StruckCarType;
		}
	}
}
