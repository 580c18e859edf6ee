/*
 * Runs the shared maximum-length check on the motor carrier postal code, naming the property for
 * the base and returning its value from GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierAddressPostalCodeMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
    {
        public MotorCarrierAddressPostalCodeMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider, nameof(Vehicle.MotorCarrierAddressPostalCode))
        {
        }

        /// <summary>
        /// The postal code is returned as stored, with no trimming or formatting before it is
        /// measured.
        /// </summary>
        protected override string GetValue(Vehicle target)
        {
            return target.MotorCarrierAddressPostalCode;
        }
    }
}
