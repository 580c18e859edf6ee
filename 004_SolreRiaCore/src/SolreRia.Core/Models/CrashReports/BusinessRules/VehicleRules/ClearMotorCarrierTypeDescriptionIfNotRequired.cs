using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// The <see cref="Vehicle.MotorCarrierTypeDescription"/> should be null if
    /// <see cref="Vehicle.MotorCarrierType"/> is null or not a valid
    /// other type that requires a description.
    /// </summary>
    public class ClearMotorCarrierTypeDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearMotorCarrierTypeDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.MotorCarrierType))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // A null MotorCarrierType also clears the description, so the description never
            // outlives its type. The null test must stay first so RequiresDescription is never
            // read on a null type.
            if (model.MotorCarrierType is null || !model.MotorCarrierType.RequiresDescription)
            {
                model.MotorCarrierTypeDescription = null;
            }
        }
    }
}
