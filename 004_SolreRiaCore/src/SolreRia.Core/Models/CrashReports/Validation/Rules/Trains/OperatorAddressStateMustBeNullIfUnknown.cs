/*
 * Reports an Error on OperatorAddressState when the operator's address is flagged unknown but a
 * state is still selected.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class OperatorAddressStateMustBeNullIfUnknown : ValidationRuleBase<Train>
	{
		/// <inheritdoc />
		public OperatorAddressStateMustBeNullIfUnknown( IMetadataProvider<Train> metadataProvider ) : base( metadataProvider )
		{
		}

		/// <inheritdoc />
		protected override void ValidateCore( Train target, ValidationReport report, IDictionary<string, object> context )
		{
			// The state is an object rather than text, so the null check is the only test. Once
			// the state is cleared, OperatorAddressStateDescriptionMustBeNullIfNotRequired also
			// expects the description to be null.
			if ( target.IsOperatorAddressUnknown && target.OperatorAddressState != null )
			{
				report.AddRecord( ValidationStatus.Error )
					.ForRule( this )
					.AddTarget( target, nameof( Train.OperatorAddressState ) )
					.Append(
						$"{this.MetadataProvider.GetCodeDescription( target )}.{nameof( Train.OperatorAddressState )} must be null when {nameof( Train.IsOperatorAddressUnknown )} is true." );
			}
		}
	}
}
