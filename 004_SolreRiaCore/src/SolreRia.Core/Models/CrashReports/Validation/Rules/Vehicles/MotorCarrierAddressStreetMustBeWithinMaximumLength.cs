/*
 * Applies the shared maximum-length check to the motor carrier street address, telling the base
 * the property name and supplying the value through GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierAddressStreetMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
    {
        public MotorCarrierAddressStreetMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider, nameof(Vehicle.MotorCarrierAddressStreet))
        {
        }

        /// <summary>
        /// The street text is passed back unchanged for measuring.
        /// </summary>
        protected override string GetValue(Vehicle target)
        {
            return target.MotorCarrierAddressStreet;
        }
    }
}
