using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// The <see cref="Vehicle.TowAuthorityDescription"/> should be null if
    /// <see cref="Vehicle.TowAuthority"/> is null or not a valid
    /// other tow authority that requires a description.
    /// </summary>
    public class ClearTowAuthorityDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearTowAuthorityDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.TowAuthority))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // A null TowAuthority also clears the description, so the description never outlives
            // its authority. The null test must stay first so RequiresDescription is never read on
            // null.
            if (model.TowAuthority is null || !model.TowAuthority.RequiresDescription)
            {
                model.TowAuthorityDescription = null;
            }
        }
    }
}
