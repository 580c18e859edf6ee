/*
 * Applies the shared occupant rule on motorcycle-compatible restraint systems to drivers. The base
 * gets both the driver and vehicle metadata providers, so anything creating this rule must supply
 * a provider for each.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants;

    public class RestraintSystemTypeMustBeMotorcycleCompatibleIfVehicleBodyTypeIsMotorcycle
        : RestraintSystemTypeMustBeMotorcycleCompatibleIfVehicleBodyTypeIsMotorcycleBase<Driver>
    {
        public RestraintSystemTypeMustBeMotorcycleCompatibleIfVehicleBodyTypeIsMotorcycle(IMetadataProvider<Driver> metadataProvider,
            IMetadataProvider<Vehicle> vehicleMetadataProvider)
            : base(metadataProvider, vehicleMetadataProvider)
        {
        }
    }
}
