using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// The <see cref="Vehicle.TowService"/> should be null if
    /// <see cref="Vehicle.IsTowServiceUnknown"/> is checked.
    /// </summary>
    public class ClearTowServiceIfUnknown : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearTowServiceIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.IsTowServiceUnknown))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Only the checked state acts. Unchecking IsTowServiceUnknown leaves TowService null
            // rather than restoring the earlier value.
            if (model.IsTowServiceUnknown)
            {
                model.TowService = null;
            }
        }
    }
}
