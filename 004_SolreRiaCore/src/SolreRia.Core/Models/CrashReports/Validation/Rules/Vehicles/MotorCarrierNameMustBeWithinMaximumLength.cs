/*
 * Applies the shared maximum-length check to MotorCarrierName. The base class receives the
 * property name through the constructor, and this class only supplies the value to measure.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierNameMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
    {
        public MotorCarrierNameMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider, nameof(Vehicle.MotorCarrierName))
        {

        }

        /// <summary>
        /// Returns the raw property, so any null handling is left to the base class.
        /// </summary>
        protected override string GetValue(Vehicle target)
        {
            return target.MotorCarrierName;
        }
    }
}
