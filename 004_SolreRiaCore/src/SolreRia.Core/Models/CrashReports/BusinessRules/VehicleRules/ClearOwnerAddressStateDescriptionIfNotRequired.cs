using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// The <see cref="Vehicle.OwnerAddressStateDescription"/> should be null if
    /// <see cref="Vehicle.OwnerAddressState"/> is null or not a valid
    /// other state that requires a description.
    /// </summary>
    public class ClearOwnerAddressStateDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearOwnerAddressStateDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.OwnerAddressState))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // A null state counts as not requiring a description, so clearing the owner address
            // state also drops its description. The null test guards the RequiresDescription read.
            if (model.OwnerAddressState is null || !model.OwnerAddressState.RequiresDescription)
            {
                model.OwnerAddressStateDescription = null;
            }
        }
    }
}
