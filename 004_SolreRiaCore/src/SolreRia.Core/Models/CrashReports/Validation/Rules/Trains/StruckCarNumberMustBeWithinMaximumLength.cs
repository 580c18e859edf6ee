/*
 * Applies the shared maximum-length check to StruckCarNumber. The base class receives the property
 * name, and GetValue supplies the string to measure.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class StruckCarNumberMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Train>
	{
		/// <inheritdoc />
		public StruckCarNumberMustBeWithinMaximumLength( IMetadataProvider<Train> metadataProvider ) : base( metadataProvider, nameof( Train.StruckCarNumber ) )
		{
		}

		/// <inheritdoc />
		protected override string GetValue( Train target )
		{
			// The struck car number is returned as stored, possibly null. How that case is handled
			// is decided by the base class.
			return target.StruckCarNumber;
		}
	}
}
