/*
 * Warns when a train has no value for how many sets of tracks were at the collision site. Unlike
 * the other emptiness rules, no unknown flag is checked, so the only way to clear the Warning is
 * to enter a number.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class SetsOfTracksMustNotBeEmpty : ValidationRuleBase<Train>
	{
		/// <inheritdoc />
		public SetsOfTracksMustNotBeEmpty( IMetadataProvider<Train> metadataProvider ) : base( metadataProvider )
		{
		}

		/// <inheritdoc />
		protected override void ValidateCore( Train target, ValidationReport report, IDictionary<string, object> context )
		{
			// A value of 0 clears this Warning but draws the SevereWarning from
			// SetsOfTracksMustBeGreaterThanZero instead.
			if ( target.SetsOfTracks == null )
			{
				report.AddRecord( ValidationStatus.Warning )
					.ForRule( this )
					.AddTarget( target, nameof( Train.SetsOfTracks ) )
					.Append( $"You must enter how many sets of tracks were present at the site of the collision for {this.MetadataProvider.GetHumanReadableDescription( target )}." );
			}
		}
	}
}
