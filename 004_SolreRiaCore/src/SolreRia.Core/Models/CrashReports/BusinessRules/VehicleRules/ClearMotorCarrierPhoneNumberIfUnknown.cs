using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// The <see cref="Vehicle.MotorCarrierPhoneNumber"/> fields
    /// should be null if the matching boolean is checked.
    /// </summary>
    public class ClearMotorCarrierPhoneNumberIfUnknown : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearMotorCarrierPhoneNumberIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.IsMotorCarrierPhoneNumberUnknown))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Only the checked state acts. Unchecking IsMotorCarrierPhoneNumberUnknown does not
            // restore a phone number that was already cleared; it stays null until entered again.
            if (model.IsMotorCarrierPhoneNumberUnknown)
            {
                model.MotorCarrierPhoneNumber = null;
            }
        }
    }
}
