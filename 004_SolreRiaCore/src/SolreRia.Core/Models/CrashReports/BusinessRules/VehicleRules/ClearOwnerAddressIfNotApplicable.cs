using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// The <see cref="Vehicle.OwnerAddressStreet"/>, <see cref="Vehicle.OwnerAddressCity"/>,
    /// <see cref="Vehicle.OwnerAddressState"/>, <see cref="Vehicle.OwnerAddressStateDescription"/>,
    /// and <see cref="Vehicle.OwnerAddressPostalCode"/> fields
    /// should be null if <see cref="Vehicle.IsOwnerAddressUnknown"/> is checked.
    /// </summary>
    public class ClearOwnerAddressIfNotApplicable : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearOwnerAddressIfNotApplicable(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.IsOwnerAddressUnknown))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Unlike the motor carrier address rule, this also clears the state description,
            // because the state it depends on is nulled in the same step. Unchecking the flag
            // restores nothing.
            if (model.IsOwnerAddressUnknown)
            {
                model.OwnerAddressStreet = null;
                model.OwnerAddressCity = null;
                model.OwnerAddressState = null;
                model.OwnerAddressStateDescription = null;
                model.OwnerAddressPostalCode = null;
            }
        }
    }
}
