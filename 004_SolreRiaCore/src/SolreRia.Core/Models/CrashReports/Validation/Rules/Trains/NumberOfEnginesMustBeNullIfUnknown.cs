/*
 * Reports an Error on NumberOfEngines when a train has an engine count and is also flagged as
 * unknown. It is the counterpart of NumberOfEnginesMustNotBeEmptyIfApplicable, which warns when
 * neither is given.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class NumberOfEnginesMustBeNullIfUnknown : ValidationRuleBase<Train>
	{
		/// <inheritdoc />
		public NumberOfEnginesMustBeNullIfUnknown( IMetadataProvider<Train> metadataProvider ) : base( metadataProvider )
		{
		}

		/// <inheritdoc />
		protected override void ValidateCore( Train target, ValidationReport report, IDictionary<string, object> context )
		{
			// Any value counts, including 0. A null count with the flag set passes, and so does a
			// count without the flag.
			if ( target.NumberOfEngines.HasValue && target.IsNumberOfEnginesUnknown )
			{
				report.AddRecord( ValidationStatus.Error )
					.ForRule( this )
					.AddTarget( target, nameof( Train.NumberOfEngines ) )
					.Append( $"{this.MetadataProvider.GetCodeDescription( target )}." +
					         $"{nameof( Train.NumberOfEngines )} must be null when {nameof( Train.IsNumberOfEnginesUnknown )} is true." );
			}
		}
	}
}
