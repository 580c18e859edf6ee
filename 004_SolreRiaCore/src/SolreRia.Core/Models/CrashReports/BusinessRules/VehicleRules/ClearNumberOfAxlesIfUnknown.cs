using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// The <see cref="Vehicle.NumberOfAxles"/> should be null if
    /// <see cref="Vehicle.IsNumberOfAxlesUnknown"/> is checked.
    /// </summary>
    public class ClearNumberOfAxlesIfUnknown : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearNumberOfAxlesIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.IsNumberOfAxlesUnknown))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Only the checked state acts. Unchecking IsNumberOfAxlesUnknown leaves NumberOfAxles
            // null rather than restoring the earlier count.
            if (model.IsNumberOfAxlesUnknown)
            {
                model.NumberOfAxles = null;
            }
        }
    }
}
