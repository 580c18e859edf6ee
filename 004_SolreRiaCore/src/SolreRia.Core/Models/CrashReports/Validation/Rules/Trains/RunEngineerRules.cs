/*
 * Passes a train's engineer, when there is one, to the injected Engineer rules through the child
 * composite base.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class RunEngineerRules : ChildCompositeValidationRuleBase<Train, Engineer>
	{
		/// <inheritdoc />
		public RunEngineerRules( IEnumerable<IValidationRule<Engineer>> childRules ) : base( childRules )
		{
		}

		/// <inheritdoc />
		protected override IEnumerable<Engineer> GetChildrenFromParent( Train parent )
		{
			// Yields zero or one child. A train without an engineer produces an empty sequence, so
			// null is never yielded as a child.
			if ( parent.Engineer != null )
			{
				yield return parent.Engineer;
			}
		}
	}
}
