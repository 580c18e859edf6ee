using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// <para>
    /// Switch the value of <see cref="Vehicle.CargoBodyType"/> to "bus" if the
    /// <see cref="Vehicle.VehicleConfiguration"/> is a valid Bus option.
    /// </para>
    /// </summary>
    public class SetCargoBodyTypeIfVehicleConfigurationIsBus : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public SetCargoBodyTypeIfVehicleConfigurationIsBus(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.VehicleConfiguration))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // A null configuration leaves CargoBodyType unchanged. Switching away from a bus
            // configuration does not reset the cargo body type either.
            if (model?.VehicleConfiguration is null)
            {
                return;
            }

            if (model.VehicleConfiguration.IsBus)
            {
                // This overwrites any cargo body type already chosen whenever the configuration is
                // a bus, using the first bus entry from the filtered reference data.
                model.CargoBodyType = referenceData.GetFirst<CargoBodyType>(x => x.IsBus);
            }
        }
    }
}
