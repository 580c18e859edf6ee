/*
 * Supplies the Train's CrossingSurfaceMaterialDescription string to
 * MaximumLengthValidationRuleBase under the matching field name; the length limit is not set in
 * this class.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	public class
		CrossingSurfaceMaterialDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase
		<Train>
	{
		public CrossingSurfaceMaterialDescriptionMustBeWithinMaximumLength(
			IMetadataProvider<Train> metadataProvider)
			: base(metadataProvider, "CrossingSurfaceMaterialDescription")
		{
		}

		/// <summary>
		/// The raw property value, null included, goes to the base, which owns the length
		/// comparison.
		/// </summary>
		protected override string GetValue(Train target)
		{
			return target.CrossingSurfaceMaterialDescription;
		}
	}
}
