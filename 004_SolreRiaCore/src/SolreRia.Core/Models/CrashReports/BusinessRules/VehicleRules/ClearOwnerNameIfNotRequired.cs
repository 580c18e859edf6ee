using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// The <see cref="Vehicle.OwnerName" /> fields
    /// should be null if the matching boolean is checked.
    /// </summary>
    public class ClearOwnerNameIfNotRequired : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearOwnerNameIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.IsOwnerNameUnknown))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Only the checked state acts. Unchecking IsOwnerNameUnknown does not restore a name
            // already cleared.
            if (model.IsOwnerNameUnknown)
            {
                model.OwnerName = null;
            }
        }
    }
}
