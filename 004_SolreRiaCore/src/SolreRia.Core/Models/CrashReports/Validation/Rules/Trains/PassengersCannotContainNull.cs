/*
 * Supplies the Train's Passengers list to ListCannotContainNullValidationRuleBase, with
 * "Passengers" passed to the base constructor as the field name.
 */
using System.Collections;
using ECrash.Core.Models;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	public class PassengersCannotContainNull : ListCannotContainNullValidationRuleBase<Train>
	{
		public PassengersCannotContainNull(IMetadataProvider<Train> metadataProvider)
			: base(metadataProvider, "Passengers")
		{
		}

		/// <summary>
		/// The list is returned as a non-generic IList, so each TrainPassenger reaches the base as
		/// an untyped item.
		/// </summary>
		protected override IList GetValue(Train target)
		{
			return target.Passengers;
		}
	}
}
