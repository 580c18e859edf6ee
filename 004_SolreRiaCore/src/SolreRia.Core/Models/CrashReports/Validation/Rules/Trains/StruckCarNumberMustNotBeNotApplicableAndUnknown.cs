/*
 * Reports an Error when a train's struck car number is flagged as both Unknown and Not Applicable.
 * The emptiness rule would otherwise accept that combination without comment.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class StruckCarNumberMustNotBeNotApplicableAndUnknown : ValidationRuleBase<Train>
	{
		/// <inheritdoc />
		public StruckCarNumberMustNotBeNotApplicableAndUnknown( IMetadataProvider<Train> metadataProvider ) : base( metadataProvider )
		{
		}

		/// <inheritdoc />
		protected override void ValidateCore( Train target, ValidationReport report, IDictionary<string, object> context )
		{
			// The stored number is not checked. The conflict lies between the two flags alone.
			if ( target.IsStruckCarNumberUnknown && target.IsStruckCarNumberNotApplicable )
			{
				// Both flags are added as targets, so the record names each of the two flag
				// properties rather than StruckCarNumber.
				report.AddRecord( ValidationStatus.Error )
					.ForRule( this )
					.AddTarget( target, nameof( Train.IsStruckCarNumberUnknown ) )
					.AddTarget( target, nameof( Train.IsStruckCarNumberNotApplicable ) )
					.Append( $"{this.MetadataProvider.GetCodeDescription( target )}.{nameof( Train.IsStruckCarNumberUnknown )} and " +
					         $"{nameof( Train.IsStruckCarNumberNotApplicable )} must not both be true." );
			}
		}
	}
}
