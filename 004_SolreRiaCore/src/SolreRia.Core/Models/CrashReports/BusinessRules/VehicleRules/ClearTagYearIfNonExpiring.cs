/*
 * Nulls the tag year and resets the unknown-year flag whenever the vehicle's tag is marked
 * non-expiring.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// The <see cref="Vehicle.TagYear"/> should be null if
    /// <see cref="Vehicle.IsTagNonExpiring"/> is checked.
    /// </summary>
    public class ClearTagYearIfNonExpiring : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearTagYearIfNonExpiring(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.IsTagNonExpiring))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            if (model.IsTagNonExpiring)
            {
                model.TagYear = null;
                // ClearTagYearIfUnknown does the mirror step and resets IsTagNonExpiring, so these
                // two rules keep the flags from both staying true.
                model.IsTagYearUnknown = false;
            }
        }
    }
}
