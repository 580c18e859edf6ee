using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// The <see cref="Vehicle.MotorCarrierIdentificationNumber"/> should be null if
    /// <see cref="Vehicle.MotorCarrierIdentificationType"/> is null or not a valid
    /// type that requires an identification number.
    /// </summary>
    public class ClearMotorCarrierIdentificationNumberIfNotRequired : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearMotorCarrierIdentificationNumberIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.MotorCarrierIdentificationType))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // No identification type means no number. A null type and a type whose
            // RequiresIdentificationNumber is false both clear it. The null test must stay first
            // so the flag is never read on null.
            if (model.MotorCarrierIdentificationType is null || !model.MotorCarrierIdentificationType.RequiresIdentificationNumber)
            {
                model.MotorCarrierIdentificationNumber = null;
            }
        }
    }
}
