/*
 * Applies the shared maximum-length check to SerialNumber. The base class receives the property
 * name, and GetValue supplies the string to measure.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class SerialNumberMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Train>
	{
		/// <inheritdoc />
		public SerialNumberMustBeWithinMaximumLength( IMetadataProvider<Train> metadataProvider ) : base( metadataProvider, nameof( Train.SerialNumber ) )
		{
		}

		/// <inheritdoc />
		protected override string GetValue( Train target )
		{
			// The serial number is returned unchanged, possibly null. How a null or blank value is
			// measured is decided by the base class.
			return target.SerialNumber;
		}
	}
}
