/*
 * Reports a SevereWarning, not an Error, when the number of sets of tracks at the collision site
 * is zero or negative.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class SetsOfTracksMustBeGreaterThanZero : ValidationRuleBase<Train>
	{
		/// <inheritdoc />
		public SetsOfTracksMustBeGreaterThanZero( IMetadataProvider<Train> metadataProvider ) : base( metadataProvider )
		{
		}

		/// <inheritdoc />
		protected override void ValidateCore( Train target, ValidationReport report, IDictionary<string, object> context )
		{
			// A missing value is the concern of SetsOfTracksMustNotBeEmpty. This rule only judges
			// numbers that were entered.
			if ( target.SetsOfTracks == null )
			{
				return;
			}

			// For example, 0 and -1 are reported and 1 passes. No unknown flag is checked, so
			// nothing excuses a non-positive value here.
			if ( target.SetsOfTracks <= 0 )
			{
				report.AddRecord( ValidationStatus.SevereWarning )
					.ForRule( this )
					.AddTarget( target, nameof( Train.SetsOfTracks ) )
					.Append( $"\"Sets of Tracks\" must be greater than zero for {this.MetadataProvider.GetHumanReadableDescription( target )}." );
			}
		}
	}
}
