/*
 * Builds a passenger's labels by walking up from the passenger to its PassengerList and then to
 * the owning Vehicle. It then combines the vehicle provider's output with the passenger's Index
 * for code paths or its Number for readable text.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Metadata;

public class PassengerMetadataProvider : MetadataProviderBase<Passenger>
{
    private readonly IMetadataProvider<Vehicle> _vehicleMetadataProvider;

    public PassengerMetadataProvider(IMetadataProvider<Vehicle> vehicleMetadataProvider)
    {
        _vehicleMetadataProvider = vehicleMetadataProvider;
    }

    public override Version? GetVersion(Passenger target)
    {
        if (target == null)
            return null;

        return target.Root?.LastUpdatedWithVersion;
    }

    public override string GetCodeDescription(Passenger target)
    {
        // This assumes the passenger sits in a PassengerList whose parent is a Vehicle; any other
        // parent makes a cast throw. With vehicle Index 0 and passenger Index 1, the result is
        // "CrashReport.Vehicles[0].Passengers[1]".
        Vehicle vehicle = (Vehicle)((PassengerList)target.Parent).Parent;
        return $"{_vehicleMetadataProvider.GetCodeDescription(vehicle)}.{nameof(Vehicle.Passengers)}[{target.Index}]";
    }

    public override string GetHumanReadableDescription(Passenger target)
    {
        Vehicle vehicle = (Vehicle)((PassengerList)target.Parent).Parent;
        return $"Passenger {target.Number} of {_vehicleMetadataProvider.GetHumanReadableDescription(vehicle)}";
    }

    public override string GetHeaderDescription(Passenger target)
    {
        Vehicle vehicle = (Vehicle)((PassengerList)target.Parent).Parent;
        // With vehicle Number 1 and passenger Number 3, this gives "Vehicle 1 Passenger 3".
        return $"{_vehicleMetadataProvider.GetHeaderDescription(vehicle)} Passenger {target.Number}";
    }
}
