/*
 * Reports an Error on NumberOfCars when a train has a car count and is also marked as unknown.
 * NumberOfCarsMustNotBeEmptyIfApplicable covers the reverse case, so a train with no findings has
 * exactly one of the two set.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	/// <inheritdoc />
	public class NumberOfCarsMustBeNullIfUnknown : ValidationRuleBase<Train>
	{
		/// <inheritdoc />
		public NumberOfCarsMustBeNullIfUnknown( IMetadataProvider<Train> metadataProvider ) : base( metadataProvider )
		{
		}

		/// <inheritdoc />
		protected override void ValidateCore( Train target, ValidationReport report, IDictionary<string, object> context )
		{
			// Both conditions must hold. A count of 0 with the flag set is still reported, while a
			// null count with the flag set passes.
			if ( target.NumberOfCars.HasValue && target.IsNumberOfCarsUnknown )
			{
				report.AddRecord( ValidationStatus.Error )
					.ForRule( this )
					.AddTarget( target, nameof( Train.NumberOfCars ) )
					.Append( $"{this.MetadataProvider.GetCodeDescription( target )}." +
					         $"{nameof( Train.NumberOfCars )} must be null when {nameof( Train.IsNumberOfCarsUnknown )} is true." );
			}
		}
	}
}
