/*
 * Applies the shared maximum-length check to the motor carrier identification state description,
 * giving the base the property name and the value through GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierIdentificationStateDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
    {
        public MotorCarrierIdentificationStateDescriptionMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider, nameof(Vehicle.MotorCarrierIdentificationStateDescription))
        {
        }

        /// <summary>
        /// Returns the description as stored, null included, for the base class to measure.
        /// </summary>
        protected override string GetValue(Vehicle target)
        {
            return target.MotorCarrierIdentificationStateDescription;
        }
    }
}
