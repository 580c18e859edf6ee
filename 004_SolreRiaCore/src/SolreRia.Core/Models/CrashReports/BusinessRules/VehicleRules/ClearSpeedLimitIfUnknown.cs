using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// The <see cref="Vehicle.SpeedLimit"/> should be null if
    /// <see cref="Vehicle.IsSpeedLimitUnknown"/> is checked.
    /// </summary>
    public class ClearSpeedLimitIfUnknown : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearSpeedLimitIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.IsSpeedLimitUnknown))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Only the checked state acts. IsSpeedLimitNotApplicable is not changed here; either
            // flag on its own nulls SpeedLimit.
            if (model.IsSpeedLimitUnknown)
            {
                model.SpeedLimit = null;
            }
        }
    }
}
