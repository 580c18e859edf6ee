/*
 * Warns when the operator's city is null, empty or whitespace while the address is not marked
 * unknown.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class OperatorAddressCityMustNotBeEmptyIfApplicable : ValidationRuleBase<Train>
	{
		/// <inheritdoc />
		public OperatorAddressCityMustNotBeEmptyIfApplicable( IMetadataProvider<Train> metadataProvider ) : base( metadataProvider )
		{
		}

		/// <inheritdoc />
		protected override void ValidateCore( Train target, ValidationReport report, IDictionary<string, object> context )
		{
			// When the address is unknown, no city is expected. A city that is still stored is
			// caught by OperatorAddressCityMustBeNullIfUnknown.
			if ( target.IsOperatorAddressUnknown )
			{
				return;
			}

			// For example, "  " with the flag clear gives this Warning. The same "  " with the
			// flag set gives no Warning here, but an Error from the null-if-unknown rule.
			if ( string.IsNullOrWhiteSpace( target.OperatorAddressCity ) )
			{
				report.AddRecord( ValidationStatus.Warning )
					.ForRule( this )
					.AddTarget( target, nameof( Train.OperatorAddressCity ) )
					.Append(
						$"You must enter the city for the address of {this.MetadataProvider.GetHumanReadableDescription( target )}'s train operator or select Unknown." );
			}
		}
	}
}
