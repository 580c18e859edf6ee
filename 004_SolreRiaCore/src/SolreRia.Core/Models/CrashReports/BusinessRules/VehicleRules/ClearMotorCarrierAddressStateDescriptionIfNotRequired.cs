using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// The <see cref="Vehicle.MotorCarrierAddressStateDescription"/> should be null if
    /// <see cref="Vehicle.MotorCarrierAddressState"/> is null or not a valid
    /// other state that requires a description.
    /// </summary>
    public class ClearMotorCarrierAddressStateDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearMotorCarrierAddressStateDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.MotorCarrierAddressState))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // A null state counts as not requiring a description, so clearing the state always
            // clears its description too. The null test comes first so RequiresDescription is
            // never read on null.
            if (model.MotorCarrierAddressState is null || !model.MotorCarrierAddressState.RequiresDescription)
            {
                model.MotorCarrierAddressStateDescription = null;
            }
        }
    }
}
