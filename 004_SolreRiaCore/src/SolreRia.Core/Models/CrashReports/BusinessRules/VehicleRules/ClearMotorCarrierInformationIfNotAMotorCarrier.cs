using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// The <see cref="Vehicle.IsMotorCarrierNameUnknown"/>, <see cref="Vehicle.MotorCarrierName"/>, and 
    /// the <see cref="Vehicle.IsMotorCarrierAddressUnknown"/>, <see cref="Vehicle.MotorCarrierAddressStreet"/>,
    /// <see cref="Vehicle.MotorCarrierAddressCity"/>, <see cref="Vehicle.MotorCarrierAddressState"/>,
    /// <see cref="Vehicle.MotorCarrierAddressStateDescription"/>, and <see cref="Vehicle.MotorCarrierAddressPostalCode"/> fields
    /// should be cleared if the <see cref="Vehicle.MotorCarrierType"/> is No.
    /// </summary>
    public class ClearMotorCarrierInformationIfNotAMotorCarrier : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearMotorCarrierInformationIfNotAMotorCarrier(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.MotorCarrierType))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Only an explicit No clears. With `== true`, a null MotorCarrierType falls through,
            // so a null or not-yet-chosen type leaves the carrier fields as entered.
            if (model.MotorCarrierType?.IsNo == true)
            {
                // The unknown flags are reset to false rather than left set, so no "unknown"
                // checkbox remains on a carrier that does not exist. The state description is
                // cleared directly here because the address state is nulled in this same step.
                model.IsMotorCarrierNameUnknown = false;
                model.MotorCarrierName = null;
                model.IsMotorCarrierAddressUnknown = false;
                model.MotorCarrierAddressStreet = null;
                model.MotorCarrierAddressCity = null;
                model.MotorCarrierAddressState = null;
                model.MotorCarrierAddressStateDescription = null;
                model.MotorCarrierAddressPostalCode = null;
            }
        }
    }
}
