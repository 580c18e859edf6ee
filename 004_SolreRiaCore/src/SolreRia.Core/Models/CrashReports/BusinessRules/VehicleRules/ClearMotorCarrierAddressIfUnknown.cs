using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// The <see cref="Vehicle.MotorCarrierAddressStreet"/>, <see cref="Vehicle.MotorCarrierAddressCity"/>,
    /// <see cref="Vehicle.MotorCarrierAddressState"/>, and <see cref="Vehicle.MotorCarrierAddressPostalCode"/> fields
    /// should be null if <see cref="Vehicle.IsMotorCarrierAddressUnknown"/> is checked.
    /// </summary>
    public class ClearMotorCarrierAddressIfUnknown : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearMotorCarrierAddressIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.IsMotorCarrierAddressUnknown))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // All four address parts are cleared together so no partial address survives the
            // unknown flag. The state description is not touched here;
            // ClearMotorCarrierAddressStateDescriptionIfNotRequired clears it whenever the state
            // is null.
            if (model.IsMotorCarrierAddressUnknown)
            {
                model.MotorCarrierAddressStreet = null;
                model.MotorCarrierAddressCity = null;
                model.MotorCarrierAddressState = null;
                model.MotorCarrierAddressPostalCode = null;
            }
        }
    }
}
