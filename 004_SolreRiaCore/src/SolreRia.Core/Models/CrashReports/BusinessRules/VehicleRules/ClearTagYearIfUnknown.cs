using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// The <see cref="Vehicle.TagYear"/> should be null if
    /// <see cref="Vehicle.IsTagYearUnknown"/> is checked.
    /// </summary>
    public class ClearTagYearIfUnknown : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearTagYearIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.IsTagYearUnknown))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            if (model.IsTagYearUnknown)
            {
                // This is the mirror of ClearTagYearIfNonExpiring. Checking "unknown" unchecks
                // "non-expiring", and both leave TagYear null.
                model.TagYear = null;
                model.IsTagNonExpiring = false;
            }
        }
    }
}
