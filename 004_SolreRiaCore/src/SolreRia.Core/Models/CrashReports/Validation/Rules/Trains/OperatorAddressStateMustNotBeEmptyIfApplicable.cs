/*
 * Warns when no state is selected for the operator's address and the address is not marked
 * unknown.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class OperatorAddressStateMustNotBeEmptyIfApplicable : ValidationRuleBase<Train>
	{
		/// <inheritdoc />
		public OperatorAddressStateMustNotBeEmptyIfApplicable( IMetadataProvider<Train> metadataProvider ) : base( metadataProvider )
		{
		}

		/// <inheritdoc />
		protected override void ValidateCore( Train target, ValidationReport report, IDictionary<string, object> context )
		{
			// An unknown address exempts the state. A state kept together with the flag is the
			// Error case of OperatorAddressStateMustBeNullIfUnknown.
			if ( target.IsOperatorAddressUnknown )
			{
				return;
			}

			// Only null is tested, since the state is a selected object. Whether the chosen state
			// needs a description is checked by the separate description rules.
			if ( target.OperatorAddressState == null )
			{
				report.AddRecord( ValidationStatus.Warning )
					.ForRule( this )
					.AddTarget( target, nameof( Train.OperatorAddressState ) )
					.Append( $"You must enter the state for the address of {this.MetadataProvider.GetHumanReadableDescription( target )}'s train operator or select Unknown." );
			}
		}
	}
}
