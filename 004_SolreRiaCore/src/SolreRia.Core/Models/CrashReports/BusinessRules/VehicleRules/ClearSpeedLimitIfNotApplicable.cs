using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// The <see cref="Vehicle.SpeedLimit"/> should be null if
    /// <see cref="Vehicle.IsSpeedLimitNotApplicable"/> is checked.
    /// </summary>
    public class ClearSpeedLimitIfNotApplicable : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearSpeedLimitIfNotApplicable(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.IsSpeedLimitNotApplicable))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Only the checked state acts. IsSpeedLimitUnknown is not changed here; either flag on
            // its own nulls SpeedLimit.
            if (model.IsSpeedLimitNotApplicable)
            {
                model.SpeedLimit = null;
            }
        }
    }
}
