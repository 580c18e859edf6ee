/*
 * Warns when a train has no engine count and is not marked unknown, telling the user to enter one
 * or select Unknown.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class NumberOfEnginesMustNotBeEmptyIfApplicable : ValidationRuleBase<Train>
	{
		/// <inheritdoc />
		public NumberOfEnginesMustNotBeEmptyIfApplicable( IMetadataProvider<Train> metadataProvider ) : base( metadataProvider )
		{
		}

		/// <inheritdoc />
		protected override void ValidateCore( Train target, ValidationReport report, IDictionary<string, object> context )
		{
			// The unknown flag satisfies this rule even if a value is also present. That conflict
			// is reported as an Error by NumberOfEnginesMustBeNullIfUnknown.
			if ( target.IsNumberOfEnginesUnknown )
			{
				return;
			}

			// Only null is flagged here. Zero or negative values are judged by
			// NumberOfEnginesMustBeGreaterThanZero.
			if ( target.NumberOfEngines == null )
			{
				report.AddRecord( ValidationStatus.Warning )
					.ForRule( this )
					.AddTarget( target, nameof( Train.NumberOfEngines ) )
					.Append( $"You must enter the number of engines for {this.MetadataProvider.GetHumanReadableDescription( target )} or select Unknown." );
			}
		}
	}
}
