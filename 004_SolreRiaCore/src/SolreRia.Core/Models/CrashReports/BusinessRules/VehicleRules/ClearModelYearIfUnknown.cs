using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// The <see cref="Vehicle.ModelYear"/> should be null if <see cref="Vehicle.IsModelYearUnknown"/> is checked.
    /// </summary>
    public class ClearModelYearIfUnknown : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearModelYearIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.IsModelYearUnknown))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Only the checked state acts. Unchecking IsModelYearUnknown leaves ModelYear null, so
            // a year cleared earlier is not restored.
            if (model.IsModelYearUnknown)
            {
                model.ModelYear = null;
            }
        }
    }
}
