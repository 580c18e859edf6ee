/*
 * Passes the train's passengers as children to the injected TrainPassenger rules through the child
 * composite base.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class RunTrainPassengerRules : ChildCompositeValidationRuleBase<Train, TrainPassenger>
	{
		/// <inheritdoc />
		public RunTrainPassengerRules( IEnumerable<IValidationRule<TrainPassenger>> childRules ) : base( childRules )
		{
		}

		/// <inheritdoc />
		protected override IEnumerable<TrainPassenger> GetChildrenFromParent( Train parent )
		{
			// Unlike the conductor and engineer rules, the collection is returned directly with no
			// null check. The sequence and its entries come straight from the Train object.
			return parent.Passengers;
		}
	}
}
