/*
 * Warns when the operator's street is null, empty or whitespace and the address is not flagged
 * unknown, prompting for a street or Unknown.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class OperatorAddressStreetMustNotBeEmptyIfApplicable : ValidationRuleBase<Train>
	{
		/// <inheritdoc />
		public OperatorAddressStreetMustNotBeEmptyIfApplicable( IMetadataProvider<Train> metadataProvider ) : base( metadataProvider )
		{
		}

		/// <inheritdoc />
		protected override void ValidateCore( Train target, ValidationReport report, IDictionary<string, object> context )
		{
			// When the address is unknown, no street is required. The opposite conflict, a street
			// kept with the flag, is reported as an Error by
			// OperatorAddressStreetMustBeNullIfUnknown.
			if ( target.IsOperatorAddressUnknown )
			{
				return;
			}

			// IsNullOrWhiteSpace treats "", " " and null the same, so a street made only of spaces
			// draws the same Warning as a missing one.
			if ( string.IsNullOrWhiteSpace( target.OperatorAddressStreet ) )
			{
				report.AddRecord( ValidationStatus.Warning )
					.ForRule( this )
					.AddTarget( target, nameof( Train.OperatorAddressStreet ) )
					.Append(
						$"You must enter the street for the address of {this.MetadataProvider.GetHumanReadableDescription( target )}'s train operator or select Unknown." );
			}
		}
	}
}
