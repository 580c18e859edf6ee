/*
 * Warns when the struck car's ID number is null, empty or whitespace and neither the Unknown nor
 * the Not Applicable flag is set.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class StruckCarNumberMustNotBeEmptyIfApplicable : ValidationRuleBase<Train>
	{
		/// <inheritdoc />
		public StruckCarNumberMustNotBeEmptyIfApplicable( IMetadataProvider<Train> metadataProvider ) : base( metadataProvider )
		{
		}

		/// <inheritdoc />
		protected override void ValidateCore( Train target, ValidationReport report, IDictionary<string, object> context )
		{
			// Either flag is an accepted answer. Setting both at once is a separate Error from
			// StruckCarNumberMustNotBeNotApplicableAndUnknown, and a value kept with a flag is
			// caught by the matching null rules.
			if ( target.IsStruckCarNumberUnknown || target.IsStruckCarNumberNotApplicable )
			{
				return;
			}

			// For example, " " with both flags clear gives this Warning, while "12" passes here.
			if ( string.IsNullOrWhiteSpace( target.StruckCarNumber ) )
			{
				report.AddRecord( ValidationStatus.Warning )
					.ForRule( this )
					.AddTarget( target, nameof( Train.StruckCarNumber ) )
					.Append(
						$"You must enter the ID number of the car of {this.MetadataProvider.GetHumanReadableDescription( target )} that was struck in the crash or select Unknown or Not Applicable." );
			}
		}
	}
}
