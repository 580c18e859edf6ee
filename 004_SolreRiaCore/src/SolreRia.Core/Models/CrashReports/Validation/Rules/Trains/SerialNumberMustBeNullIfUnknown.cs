/*
 * Reports an Error on SerialNumber when a serial number is stored while IsSerialNumberUnknown is
 * true.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class SerialNumberMustBeNullIfUnknown : ValidationRuleBase<Train>
	{
		/// <inheritdoc />
		public SerialNumberMustBeNullIfUnknown( IMetadataProvider<Train> metadataProvider ) : base( metadataProvider )
		{
		}

		/// <inheritdoc />
		protected override void ValidateCore( Train target, ValidationReport report, IDictionary<string, object> context )
		{
			// The null test is strict, so "" with the flag set is an Error.
			// SerialNumberMustNotBeEmptyIfApplicable, by contrast, skips entirely once the flag is
			// set.
			if ( target.SerialNumber != null && target.IsSerialNumberUnknown )
			{
				report.AddRecord( ValidationStatus.Error )
					.ForRule( this )
					.AddTarget( target, nameof( Train.SerialNumber ) )
					.Append( $"{this.MetadataProvider.GetCodeDescription( target )}.{nameof( Train.SerialNumber )} must be null when {nameof( Train.IsSerialNumberUnknown )} is true." );
			}
		}
	}
}
