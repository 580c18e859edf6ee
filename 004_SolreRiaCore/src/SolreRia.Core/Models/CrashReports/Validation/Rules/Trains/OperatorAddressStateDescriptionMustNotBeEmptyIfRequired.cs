/*
 * Warns when the chosen operator address state has RequiresDescription set and the free-text
 * description is null, empty or whitespace.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class OperatorAddressStateDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Train>
	{
		/// <inheritdoc />
		public OperatorAddressStateDescriptionMustNotBeEmptyIfRequired( IMetadataProvider<Train> metadataProvider ) : base( metadataProvider )
		{
		}

		/// <inheritdoc />
		protected override void ValidateCore( Train target, ValidationReport report, IDictionary<string, object> context )
		{
			// With no state chosen, no description can be required. This guard also keeps the next
			// check from reading a property of null.
			if ( target.OperatorAddressState == null )
			{
				return;
			}

			// States without the tag need no description. A description supplied anyway is
			// reported by OperatorAddressStateDescriptionMustBeNullIfNotRequired.
			if ( !target.OperatorAddressState.RequiresDescription )
			{
				return;
			}

			// The IsOperatorAddressUnknown flag is not checked here. With that flag set, a stored
			// state is already an Error under OperatorAddressStateMustBeNullIfUnknown.
			if ( string.IsNullOrWhiteSpace( target.OperatorAddressStateDescription ) )
			{
				report.AddRecord( ValidationStatus.Warning )
					.ForRule( this )
					.AddTarget( target, nameof( Train.OperatorAddressStateDescription ) )
					.Append(
						$"You must describe the state for the address of the operator of {this.MetadataProvider.GetHumanReadableDescription( target )}." );
			}
		}
	}
}
