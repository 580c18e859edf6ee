/*
 * Runs the shared maximum-length check on the motor carrier identification number, separately from
 * the per-type limit applied in MotorCarrierIdentificationNumberMustBeWithinMaximumLengthForType.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierIdentificationNumberMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
    {
        public MotorCarrierIdentificationNumberMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider, nameof(Vehicle.MotorCarrierIdentificationNumber))
        {
        }

        /// <summary>
        /// Returns the number as stored for the base class to measure.
        /// </summary>
        protected override string GetValue(Vehicle target)
        {
            return target.MotorCarrierIdentificationNumber;
        }
    }
}
