using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class NumberOfCarsShouldBeBelowThreshold : ValidationRuleBase<Train>
	{
		/// <summary>
		/// The number of cars a train must have before a notice is shown that the
		/// number of cars is unusually large.
		/// </summary>
		public const int NumberOfCarsThreshold = 200;

		/// <inheritdoc />
		public NumberOfCarsShouldBeBelowThreshold( IMetadataProvider<Train> metadataProvider ) : base( metadataProvider )
		{
		}

		/// <inheritdoc />
		protected override void ValidateCore( Train target, ValidationReport report, IDictionary<string, object> context )
		{
			// With no count there is nothing to judge; the empty case belongs to another rule.
			if ( target.NumberOfCars == null )
			{
				return;
			}

			// The range is 200 to 999 inclusive, so 200 gets the notice and 199 does not. A value
			// like 1000 gets only the maximum rule's Error, not this notice as well.
			if ( target.NumberOfCars is >= NumberOfCarsThreshold and <= NumberOfCarsMustBeWithinMaximum.MaximumNumberOfCars )
			{
				report.AddRecord( ValidationStatus.Information )
					.ForRule( this )
					.AddTarget( target, nameof( Train.NumberOfCars ) )
					.Append(
						$"The number of cars for {this.MetadataProvider.GetHumanReadableDescription( target )} is unusually large. ({target.NumberOfCars})"
					);
			}
		}
	}
}
