using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// The <see cref="Vehicle.VehicleUsageDescription"/> should be null if
    /// <see cref="Vehicle.VehicleUsage"/> is null or not a valid
    /// other vehicle usage type that requires a description.
    /// </summary>
    public class ClearVehicleUsageDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearVehicleUsageDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.VehicleUsage))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // A null VehicleUsage also clears the description. The null test must stay first so
            // RequiresDescription is never read on a null usage.
            if (model.VehicleUsage is null || !model.VehicleUsage.RequiresDescription)
            {
                model.VehicleUsageDescription = null;
            }
        }
    }
}
