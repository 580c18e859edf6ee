using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// The <see cref="Vehicle.MotorCarrierIdentificationStateDescription"/> should be null if
    /// <see cref="Vehicle.MotorCarrierIdentificationState"/> is null or not a valid
    /// other state that requires a description.
    /// </summary>
    public class ClearMotorCarrierIdentificationStateDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearMotorCarrierIdentificationStateDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.MotorCarrierIdentificationState))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // A null state also clears the description.
            // ClearMotorCarrierIdentificationStateIfNotRequired can null the state, and this
            // condition then drops the description as well. The null test guards the
            // RequiresDescription read.
            if (model.MotorCarrierIdentificationState is null || !model.MotorCarrierIdentificationState.RequiresDescription)
            {
                model.MotorCarrierIdentificationStateDescription = null;
            }
        }
    }
}
