/*
 * Reports an Error when a train's car count is above MaximumNumberOfCars. A missing count is left
 * to the emptiness and unknown rules.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class NumberOfCarsMustBeWithinMaximum : ValidationRuleBase<Train>
	{
		/// <summary>
		/// The absolute maximum <see cref="Train.NumberOfCars"/> must be according to this rule.
		/// </summary>
		public const int MaximumNumberOfCars = 999;

		/// <inheritdoc />
		public NumberOfCarsMustBeWithinMaximum( IMetadataProvider<Train> metadataProvider ) : base( metadataProvider )
		{
		}

		/// <inheritdoc />
		protected override void ValidateCore( Train target, ValidationReport report, IDictionary<string, object> context )
		{
			// Null means nothing was entered, and this rule does not judge that. The lifted
			// comparison below would also be false for null, but the early exit makes the intent
			// explicit.
			if ( target.NumberOfCars == null )
			{
				return;
			}

			// The test is strictly greater, so 999 passes and 1000 fails. Zero or negative counts
			// pass this rule. NumberOfCarsShouldBeBelowThreshold uses this constant as its upper
			// bound, so 200 to 999 draws only its notice and 1000 draws only this Error.
			if ( target.NumberOfCars > MaximumNumberOfCars )
			{
				report.AddRecord( ValidationStatus.Error )
					.ForRule( this )
					.AddTarget( target, nameof( Train.NumberOfCars ) )
					.Append( $"{this.MetadataProvider.GetCodeDescription( target )}." +
					         $"{nameof( Train.NumberOfCars )} must not be greater than {MaximumNumberOfCars}." );
			}
		}
	}
}
