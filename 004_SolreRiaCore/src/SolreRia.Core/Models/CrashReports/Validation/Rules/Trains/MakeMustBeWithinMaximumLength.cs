/*
 * Supplies the Train's Make string to MaximumLengthValidationRuleBase under the field name "Make";
 * no limit is set in this class.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	public class MakeMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Train>
	{
		public MakeMustBeWithinMaximumLength(IMetadataProvider<Train> metadataProvider)
			: base(metadataProvider, "Make")
		{
		}

		/// <summary>
		/// Returned as is, so a null Make reaches the base unchanged.
		/// </summary>
		protected override string GetValue(Train target)
		{
			return target.Make;
		}
	}
}
