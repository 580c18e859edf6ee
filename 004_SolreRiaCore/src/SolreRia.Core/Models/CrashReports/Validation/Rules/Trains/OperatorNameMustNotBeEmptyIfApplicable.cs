/*
 * Warns when the name of the train's operating company is null, empty or whitespace and
 * IsOperatorNameUnknown is false.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class OperatorNameMustNotBeEmptyIfApplicable : ValidationRuleBase<Train>
	{
		/// <inheritdoc />
		public OperatorNameMustNotBeEmptyIfApplicable( IMetadataProvider<Train> metadataProvider ) : base( metadataProvider )
		{
		}

		/// <inheritdoc />
		protected override void ValidateCore( Train target, ValidationReport report, IDictionary<string, object> context )
		{
			// The unknown flag is an accepted answer. A name kept together with it is reported by
			// OperatorNameMustBeNullIfUnknown.
			if ( target.IsOperatorNameUnknown )
			{
				return;
			}

			// A whitespace-only name such as "   " gets the same Warning as a missing name. Length
			// limits are checked separately by OperatorNameMustBeWithinMaximumLength.
			if ( string.IsNullOrWhiteSpace( target.OperatorName ) )
			{
				report.AddRecord( ValidationStatus.Warning )
					.ForRule( this )
					.AddTarget( target, nameof( Train.OperatorName ) )
					.Append(
						$"You must enter the name of the company that operated {this.MetadataProvider.GetHumanReadableDescription( target )} or select Unknown." );
			}
		}
	}
}
