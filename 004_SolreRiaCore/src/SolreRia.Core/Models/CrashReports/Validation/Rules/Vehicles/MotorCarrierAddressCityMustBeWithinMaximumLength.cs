/*
 * Applies the shared maximum-length check to the motor carrier address city, passing the property
 * name to the base and supplying the value through GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierAddressCityMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
    {
        public MotorCarrierAddressCityMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider, nameof(Vehicle.MotorCarrierAddressCity))
        {
        }

        /// <summary>
        /// Returns the stored city unchanged for the base class to measure.
        /// </summary>
        protected override string GetValue(Vehicle target)
        {
            return target.MotorCarrierAddressCity;
        }
    }
}
