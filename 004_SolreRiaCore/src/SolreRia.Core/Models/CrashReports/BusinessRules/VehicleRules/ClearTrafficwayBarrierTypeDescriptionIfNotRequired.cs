using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// The <see cref="Vehicle.TrafficwayBarrierTypeDescription"/> should be null if
    /// <see cref="Vehicle.TrafficwayBarrierType"/> is null or not a valid
    /// other type that requires a description.
    /// </summary>
    public class ClearTrafficwayBarrierTypeDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearTrafficwayBarrierTypeDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.TrafficwayBarrierType))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // A null TrafficwayBarrierType also clears the description, so the description never
            // outlives its type. The null test guards the RequiresDescription read.
            if (model.TrafficwayBarrierType is null || !model.TrafficwayBarrierType.RequiresDescription)
            {
                model.TrafficwayBarrierTypeDescription = null;
            }
        }
    }
}
