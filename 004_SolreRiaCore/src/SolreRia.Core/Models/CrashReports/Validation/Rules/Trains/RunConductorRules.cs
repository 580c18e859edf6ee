/*
 * Passes a train's conductor, when there is one, to the injected Conductor rules through the child
 * composite base.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class RunConductorRules : ChildCompositeValidationRuleBase<Train, Conductor>
	{
		/// <inheritdoc />
		public RunConductorRules( IEnumerable<IValidationRule<Conductor>> childRules ) : base( childRules )
		{
		}

		/// <inheritdoc />
		protected override IEnumerable<Conductor> GetChildrenFromParent( Train parent )
		{
			// Yields zero or one child. A train without a conductor produces an empty sequence, so
			// null is never yielded as a child.
			if ( parent.Conductor != null )
			{
				yield return parent.Conductor;
			}
		}
	}
}
