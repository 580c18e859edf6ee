/*
 * Reports an Error when the operator's state has a description although no state is chosen or the
 * chosen state lacks RequiresDescription. Together with
 * OperatorAddressStateDescriptionMustNotBeEmptyIfRequired, it ties the free-text description to
 * the selected state's tag.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class OperatorAddressStateDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Train>
	{
		/// <inheritdoc />
		public OperatorAddressStateDescriptionMustBeNullIfNotRequired( IMetadataProvider<Train> metadataProvider ) : base( metadataProvider )
		{
		}

		/// <inheritdoc />
		protected override void ValidateCore( Train target, ValidationReport report, IDictionary<string, object> context )
		{
			// A missing state is treated the same as a state without the tag. Checking null first
			// with the || also keeps RequiresDescription from being read on a null state.
			if ( target.OperatorAddressState == null || !target.OperatorAddressState.RequiresDescription )
			{
				// In this branch any non-null text is an Error, even an empty string.
				if ( target.OperatorAddressStateDescription != null )
				{
					report.AddRecord( ValidationStatus.Error )
						.ForRule( this )
						.AddTarget( target, nameof( Train.OperatorAddressStateDescription ) )
						.Append( $"{this.MetadataProvider.GetCodeDescription( target )}." +
						         $"{nameof( Train.OperatorAddressStateDescription )} must be null if {nameof( Train.OperatorAddressState )} does not have the RequiresDescription tag." );
				}
			}
		}
	}
}
