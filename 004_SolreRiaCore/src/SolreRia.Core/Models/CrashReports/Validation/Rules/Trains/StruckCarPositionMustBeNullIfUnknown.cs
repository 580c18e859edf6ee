/*
 * Reports an Error on StruckCarPosition when a position is present while
 * IsStruckCarPositionUnknown is true.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class StruckCarPositionMustBeNullIfUnknown : ValidationRuleBase<Train>
	{
		/// <inheritdoc />
		public StruckCarPositionMustBeNullIfUnknown( IMetadataProvider<Train> metadataProvider ) : base( metadataProvider )
		{
		}

		/// <inheritdoc />
		protected override void ValidateCore( Train target, ValidationReport report, IDictionary<string, object> context )
		{
			// A null position with the flag set passes, and so does any position without the flag.
			// With a position present and both the Unknown and Not Applicable flags set, this rule
			// and StruckCarPositionMustBeNullIfNotApplicable each add an Error.
			if ( target.StruckCarPosition.HasValue && target.IsStruckCarPositionUnknown )
			{
				report.AddRecord( ValidationStatus.Error )
					.ForRule( this )
					.AddTarget( target, nameof( Train.StruckCarPosition ) )
					.Append( $"{this.MetadataProvider.GetCodeDescription( target )}.{nameof( Train.StruckCarPosition )} must be null when {nameof( Train.IsStruckCarPositionUnknown )} is true." );
			}
		}
	}
}
