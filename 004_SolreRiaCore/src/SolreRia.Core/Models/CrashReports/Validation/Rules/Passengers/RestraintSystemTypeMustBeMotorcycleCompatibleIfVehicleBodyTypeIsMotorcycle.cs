/*
 * Applies the occupant motorcycle restraint rule to passengers. It forwards both the passenger and
 * the vehicle metadata providers, and the base class performs every check.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers;

public class RestraintSystemTypeMustBeMotorcycleCompatibleIfVehicleBodyTypeIsMotorcycle : RestraintSystemTypeMustBeMotorcycleCompatibleIfVehicleBodyTypeIsMotorcycleBase<Passenger>
{
    public RestraintSystemTypeMustBeMotorcycleCompatibleIfVehicleBodyTypeIsMotorcycle(
        IMetadataProvider<Passenger> metadataProvider,
        IMetadataProvider<Vehicle> vehicleMetadataProvider)
        : base(metadataProvider, vehicleMetadataProvider)
    { }
}
