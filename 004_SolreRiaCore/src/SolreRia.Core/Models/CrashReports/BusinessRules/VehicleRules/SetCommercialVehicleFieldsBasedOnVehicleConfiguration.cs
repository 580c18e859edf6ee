/*
 * Keeps a vehicle's commercial-vehicle fields consistent with its VehicleConfiguration, the
 * property this rule registers with the base class. A No configuration fills each dependent field
 * with its No, NotApplicable or light-weight entry. An Unknown configuration fills them with
 * Unknown entries and raises both unknown flags. Any other configuration removes those placeholder
 * values so real data can be entered. Fields that already hold real entries are kept, except that
 * the light-weight rating is set when IsWeight10kOrBelow holds.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class SetCommercialVehicleFieldsBasedOnVehicleConfiguration : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public SetCommercialVehicleFieldsBasedOnVehicleConfiguration(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Vehicle.VehicleConfiguration)) { }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Nothing is touched while the configuration is unset, so clearing it leaves any
            // earlier placeholders in place.
            if (model.VehicleConfiguration == null) return;

            // Values are overwritten, not merged. The special-sizing list is emptied first so it
            // ends up holding exactly the one No entry.
            if (model.VehicleConfiguration.IsNo)
            {
                model.CargoBodyType = referenceData.GetNotApplicable<CargoBodyType>();
                model.IsCommodityHauledUnknown = false;
                model.CommodityHauled = null;
                model.WeightRating = referenceData.GetFirst<WeightRating>(x => x.IsLightWeight);
                model.VehicleSpecialSizings.Clear();
                model.VehicleSpecialSizings.Add(referenceData.GetNo<VehicleSpecialSizing>());
                model.VehicleLoadPermit = referenceData.GetNotApplicable<VehicleLoadPermit>();
                model.NumberOfAxles = null;
                model.IsNumberOfAxlesUnknown = false;
            }

            else if (model.VehicleConfiguration.IsUnknown)
            {
                // Mirrors the No branch, but with Unknown entries and both unknown flags raised.
                // The commodity and axle count are still nulled.
                model.CargoBodyType = referenceData.GetUnknown<CargoBodyType>();
                model.IsCommodityHauledUnknown = true;
                model.CommodityHauled = null;
                model.WeightRating = referenceData.GetUnknown<WeightRating>();
                model.VehicleSpecialSizings.Clear();
                model.VehicleSpecialSizings.Add(referenceData.GetUnknown<VehicleSpecialSizing>());
                model.VehicleLoadPermit = referenceData.GetUnknown<VehicleLoadPermit>();
                model.IsNumberOfAxlesUnknown = true;
                model.NumberOfAxles = null;
            }

            else
            {
                // If this was previously set to NotApplicable or Unknown, clear it
                if (model.CargoBodyType != null)
                {
                    if (model.CargoBodyType.IsNotApplicable || model.CargoBodyType.IsUnknown)
                        model.CargoBodyType = null;
                }

                // In this branch the commodity value itself is kept; only its unknown flag is
                // reset.
                model.IsCommodityHauledUnknown = false;

                // If this was previously set to NotApplicable or Unknown, clear it
                if (model.WeightRating != null)
                {
                    if (model.WeightRating.IsNotApplicable || model.WeightRating.IsUnknown)
                        model.WeightRating = null;
                }

                // This runs after the clear above, so a light-weight configuration always ends
                // with the first light-weight rating, even over a real rating picked earlier.
                if (model.VehicleConfiguration.IsWeight10kOrBelow)
                    model.WeightRating = referenceData.GetFirst<WeightRating>(x => x.IsLightWeight);

                // A single No or Unknown entry is what the branches above leave behind. A longer
                // list, or a single real entry, is kept as is.
                if (model.VehicleSpecialSizings.Count == 1)
                {
                    // If this was previously set to No or Unknown, clear it
                    if (model.VehicleSpecialSizings[0].IsNo || model.VehicleSpecialSizings[0].IsUnknown)
                        model.VehicleSpecialSizings.Clear();
                }

                // If this was previously set to NotApplicable or Unknown, clear it
                if (model.VehicleLoadPermit != null)
                {
                    if (model.VehicleLoadPermit.IsNotApplicable || model.VehicleLoadPermit.IsUnknown)
                        model.VehicleLoadPermit = null;
                }

                // NumberOfAxles is not cleared here, so a count entered earlier stays.
                model.IsNumberOfAxlesUnknown = false;
            }
        }
    }
}
