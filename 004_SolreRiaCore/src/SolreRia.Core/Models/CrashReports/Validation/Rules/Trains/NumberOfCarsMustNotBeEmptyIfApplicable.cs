/*
 * Warns when a train's car count is missing and the unknown flag is not set, asking the user to
 * enter a count or select Unknown.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class NumberOfCarsMustNotBeEmptyIfApplicable : ValidationRuleBase<Train>
	{
		/// <inheritdoc />
		public NumberOfCarsMustNotBeEmptyIfApplicable( IMetadataProvider<Train> metadataProvider ) : base( metadataProvider )
		{
		}

		/// <inheritdoc />
		protected override void ValidateCore( Train target, ValidationReport report, IDictionary<string, object> context )
		{
			// Marking the count unknown is an accepted answer, so no warning is given. A count
			// entered together with the flag is reported by NumberOfCarsMustBeNullIfUnknown
			// instead.
			if ( target.IsNumberOfCarsUnknown )
			{
				return;
			}

			// Only a null count triggers the Warning. A count of 0 or any other value passes here.
			if ( target.NumberOfCars == null )
			{
				report.AddRecord( ValidationStatus.Warning )
					.ForRule( this )
					.AddTarget( target, nameof( Train.NumberOfCars ) )
					.Append( $"You must enter the number of cars in {this.MetadataProvider.GetHumanReadableDescription( target )} or select Unknown." );
			}
		}
	}
}
