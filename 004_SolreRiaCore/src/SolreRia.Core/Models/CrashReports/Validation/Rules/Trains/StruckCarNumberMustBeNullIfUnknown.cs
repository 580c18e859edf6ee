/*
 * Reports an Error on StruckCarNumber when a value is stored while IsStruckCarNumberUnknown is
 * true.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class StruckCarNumberMustBeNullIfUnknown : ValidationRuleBase<Train>
	{
		/// <inheritdoc />
		public StruckCarNumberMustBeNullIfUnknown( IMetadataProvider<Train> metadataProvider ) : base( metadataProvider )
		{
		}

		/// <inheritdoc />
		protected override void ValidateCore( Train target, ValidationReport report, IDictionary<string, object> context )
		{
			// If a value is stored and both flags are set, three rules each add an Error: this
			// one, StruckCarNumberMustBeNullIfNotApplicable and
			// StruckCarNumberMustNotBeNotApplicableAndUnknown.
			if ( target.StruckCarNumber != null && target.IsStruckCarNumberUnknown )
			{
				report.AddRecord( ValidationStatus.Error )
					.ForRule( this )
					.AddTarget( target, nameof( Train.StruckCarNumber ) )
					.Append( $"{this.MetadataProvider.GetCodeDescription( target )}.{nameof( Train.StruckCarNumber )} must be null when {nameof( Train.IsStruckCarNumberUnknown )} is true." );
			}
		}
	}
}
