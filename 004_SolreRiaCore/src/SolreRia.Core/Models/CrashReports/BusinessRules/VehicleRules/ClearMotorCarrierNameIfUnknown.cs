using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// The <see cref="Vehicle.MotorCarrierName" /> fields
    /// should be null if the matching boolean is checked.
    /// </summary>
    public class ClearMotorCarrierNameIfUnknown : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearMotorCarrierNameIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.IsMotorCarrierNameUnknown))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Only the checked state acts. Unchecking IsMotorCarrierNameUnknown does not bring
            // back a name that was already cleared; the name must be entered again.
            if (model.IsMotorCarrierNameUnknown)
            {
                model.MotorCarrierName = null;
            }
        }
    }
}
