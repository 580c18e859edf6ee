/*
 * Applies the shared maximum-length check to OperatorName. The base class receives the property
 * name, and GetValue supplies the string to measure.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class OperatorNameMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Train>
	{
		/// <inheritdoc />
		public OperatorNameMustBeWithinMaximumLength( IMetadataProvider<Train> metadataProvider ) : base( metadataProvider, nameof( Train.OperatorName ) )
		{
		}

		/// <inheritdoc />
		protected override string GetValue( Train target )
		{
			// The name is returned as is, possibly null or untrimmed. How such values are measured
			// is decided by the base class.
			return target.OperatorName;
		}
	}
}
