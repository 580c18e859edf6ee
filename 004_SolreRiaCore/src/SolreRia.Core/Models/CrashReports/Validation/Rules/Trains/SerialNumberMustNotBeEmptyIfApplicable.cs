/*
 * Warns when a train's serial number is null, empty or whitespace and the serial number has not
 * been marked unknown.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class SerialNumberMustNotBeEmptyIfApplicable : ValidationRuleBase<Train>
	{
		/// <inheritdoc />
		public SerialNumberMustNotBeEmptyIfApplicable( IMetadataProvider<Train> metadataProvider ) : base( metadataProvider )
		{
		}

		/// <inheritdoc />
		protected override void ValidateCore( Train target, ValidationReport report, IDictionary<string, object> context )
		{
			// Marking the serial number unknown is an accepted answer. A value kept together with
			// that flag is reported by SerialNumberMustBeNullIfUnknown.
			if ( target.IsSerialNumberUnknown )
			{
				return;
			}

			// A serial number made only of spaces draws the same Warning as a missing one. Only
			// presence is checked, not the format.
			if ( string.IsNullOrWhiteSpace( target.SerialNumber ) )
			{
				report.AddRecord( ValidationStatus.Warning )
					.ForRule( this )
					.AddTarget( target, nameof( Train.SerialNumber ) )
					.Append( $"You must enter the serial number for {this.MetadataProvider.GetHumanReadableDescription( target )} or select Unknown." );
			}
		}
	}
}
