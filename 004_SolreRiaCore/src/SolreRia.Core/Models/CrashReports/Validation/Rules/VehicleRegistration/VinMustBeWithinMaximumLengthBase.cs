/*
 * Generic maximum-length rule for the VIN of any IHasVehicleRegistration type. It passes the base
 * the field name via nameof and reads the VIN as the value to measure.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleRegistration
{
    public abstract class VinMustBeWithinMaximumLengthBase<T> : MaximumLengthValidationRuleBase<T> where T : IHasVehicleRegistration
    {
        protected VinMustBeWithinMaximumLengthBase(IMetadataProvider<T> metadataProvider) : base(metadataProvider, nameof(IHasVehicleRegistration.Vin))
        {
        }

        /// <summary>
        /// Returns the VIN untouched, null included.
        /// </summary>
        protected override string? GetValue(T target)
        {
            return target.Vin;
        }
    }
}
