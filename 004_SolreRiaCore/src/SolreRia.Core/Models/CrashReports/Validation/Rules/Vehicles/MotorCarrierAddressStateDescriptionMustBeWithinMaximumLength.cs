/*
 * Feeds the motor carrier address state description into the shared maximum-length base, which
 * receives the property name and reads the value through GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierAddressStateDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
    {
        public MotorCarrierAddressStateDescriptionMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider, nameof(Vehicle.MotorCarrierAddressStateDescription))
        {
        }

        /// <summary>
        /// The base class receives the value as stored, null included.
        /// </summary>
        protected override string GetValue(Vehicle target)
        {
            return target.MotorCarrierAddressStateDescription;
        }
    }
}
