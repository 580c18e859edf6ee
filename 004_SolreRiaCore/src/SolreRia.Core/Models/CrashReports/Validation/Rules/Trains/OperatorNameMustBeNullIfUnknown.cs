/*
 * Reports an Error on OperatorName when a name is stored while IsOperatorNameUnknown is true.
 * OperatorNameMustNotBeEmptyIfApplicable covers the reverse case.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class OperatorNameMustBeNullIfUnknown : ValidationRuleBase<Train>
	{
		/// <inheritdoc />
		public OperatorNameMustBeNullIfUnknown( IMetadataProvider<Train> metadataProvider ) : base( metadataProvider )
		{
		}

		/// <inheritdoc />
		protected override void ValidateCore( Train target, ValidationReport report, IDictionary<string, object> context )
		{
			// Unlike the address rules, the name has its own unknown flag. Any non-null name,
			// blank included, triggers the Error when that flag is set.
			if ( target.OperatorName != null && target.IsOperatorNameUnknown )
			{
				report.AddRecord( ValidationStatus.Error )
					.ForRule( this )
					.AddTarget( target, nameof( Train.OperatorName ) )
					.Append( $"{this.MetadataProvider.GetCodeDescription( target )}.{nameof( Train.OperatorName )} must be null when {nameof( Train.IsOperatorNameUnknown )} is true." );
			}
		}
	}
}
