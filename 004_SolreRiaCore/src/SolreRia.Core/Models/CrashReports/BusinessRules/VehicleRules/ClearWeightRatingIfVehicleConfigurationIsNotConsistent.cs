/*
 * Nulls the weight rating when it conflicts with the configuration's weight class. A 10k-or-below
 * configuration rejects medium, heavy and not-applicable ratings. An above-10k configuration
 * rejects light and not-applicable ratings.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// Clear the <see cref="Vehicle.WeightRating"/> value if it is not consistent with the
    /// <see cref="Vehicle.VehicleConfiguration"/> value.
    /// </summary>
    public class ClearWeightRatingIfVehicleConfigurationIsNotConsistent : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearWeightRatingIfVehicleConfigurationIsNotConsistent(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.VehicleConfiguration))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // With either value missing there is nothing to compare, so both are left unchanged.
            if (model.VehicleConfiguration is null || model.WeightRating is null)
            {
                return;
            }

            if (model.VehicleConfiguration.IsWeight10kOrBelow)
            {
                if (model.WeightRating.IsMediumWeight || model.WeightRating.IsHeavyWeight || model.WeightRating.IsNotApplicable)
                {
                    model.WeightRating = null;
                    // Without this return, the above-10k check would read the WeightRating just
                    // set to null whenever a configuration had both flags.
                    return;
                }
            }

            if (model.VehicleConfiguration.IsWeightAbove10k)
            {
                if (model.WeightRating.IsLightWeight || model.WeightRating.IsNotApplicable)
                {
                    model.WeightRating = null;
                }
            }
        }
    }
}
