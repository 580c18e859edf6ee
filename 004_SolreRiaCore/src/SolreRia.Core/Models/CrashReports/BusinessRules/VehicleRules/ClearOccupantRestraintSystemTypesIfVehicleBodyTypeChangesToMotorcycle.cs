using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// If the <see cref="Vehicle.BodyType"/> is a motorcycle type, clear the <see cref="Driver.RestraintSystemType"/>
    /// and any <see cref="Passenger.RestraintSystemType"/> of occupants in this vehicle that is not a valid motorcycle type.
    /// </summary>
    public class ClearOccupantRestraintSystemTypesIfVehicleBodyTypeChangesToMotorcycle
        : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearOccupantRestraintSystemTypesIfVehicleBodyTypeChangesToMotorcycle(
            IReferenceDataCache referenceDataCache,
            params string[] properties)
            : base(referenceDataCache, nameof(Vehicle.BodyType))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Only a motorcycle body type acts. Changing away from a motorcycle leaves restraint
            // types as they are. With `== true`, a null BodyType falls through.
            if (model.BodyType?.IsMotorcycle == true)
            {
                // Restraint types already marked as motorcycle are kept, and only non-motorcycle
                // ones are dropped. A missing driver or a null restraint type is skipped.
                if (model.Driver?.RestraintSystemType is not null && !model.Driver.RestraintSystemType.IsMotorcycle)
                {
                    model.Driver.RestraintSystemType = null;
                }

                // A null or empty Passengers list is skipped. Each passenger follows the same
                // keep-if-motorcycle test as the driver.
                if (model.Passengers is not null && model.Passengers.Count > 0)
                {
                    foreach (var passenger in model.Passengers)
                    {
                        if (passenger.RestraintSystemType is not null && !passenger.RestraintSystemType.IsMotorcycle)
                        {
                            passenger.RestraintSystemType = null;
                        }
                    }
                }
            }
        }
    }
}
