/*
 * Reports an Error on OperatorAddressStreet when the operator's address is marked unknown while a
 * street value is still stored.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class OperatorAddressStreetMustBeNullIfUnknown : ValidationRuleBase<Train>
	{
		/// <inheritdoc />
		public OperatorAddressStreetMustBeNullIfUnknown( IMetadataProvider<Train> metadataProvider ) : base( metadataProvider )
		{
		}

		/// <inheritdoc />
		protected override void ValidateCore( Train target, ValidationReport report, IDictionary<string, object> context )
		{
			// Both parts of the condition are required. A blank string such as "" is not null and
			// so is reported; only null passes while the flag is set.
			if ( target.IsOperatorAddressUnknown && target.OperatorAddressStreet != null )
			{
				report.AddRecord( ValidationStatus.Error )
					.ForRule( this )
					.AddTarget( target, nameof( Train.OperatorAddressStreet ) )
					.Append(
						$"{this.MetadataProvider.GetCodeDescription( target )}.{nameof( Train.OperatorAddressStreet )} must be null when {nameof( Train.IsOperatorAddressUnknown )} is true." );
			}
		}
	}
}
