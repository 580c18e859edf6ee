/*
 * Applies the shared maximum-length check to MotorCarrierTypeDescription. The property name is
 * passed to the base class, and this class only returns the value to measure.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierTypeDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
    {
        public MotorCarrierTypeDescriptionMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider, nameof(Vehicle.MotorCarrierTypeDescription))
        {

        }

        /// <summary>
        /// Returns the raw property. Whether a null description passes is decided by the base
        /// class.
        /// </summary>
        protected override string GetValue(Vehicle target)
        {
            return target.MotorCarrierTypeDescription;
        }
    }
}
