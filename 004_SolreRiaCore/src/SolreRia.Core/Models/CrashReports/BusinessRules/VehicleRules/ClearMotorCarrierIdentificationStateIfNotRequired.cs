using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// The <see cref="Vehicle.MotorCarrierIdentificationState"/> should be null if
    /// <see cref="Vehicle.MotorCarrierIdentificationType"/> is null or not a valid
    /// type that requires an identification state.
    /// </summary>
    public class ClearMotorCarrierIdentificationStateIfNotRequired : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearMotorCarrierIdentificationStateIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.MotorCarrierIdentificationType))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // This is keyed on the same type as the number rule but tests
            // RequiresIdentificationState, a separate flag. The state and the number can therefore
            // be cleared independently of each other.
            if (model.MotorCarrierIdentificationType is null || !model.MotorCarrierIdentificationType.RequiresIdentificationState)
            {
                model.MotorCarrierIdentificationState = null;
            }
        }
    }
}
