/*
 * Builds a trailer's labels by walking up from the trailer to its VehicleTrailerList and then to
 * the owning Vehicle. It then combines the vehicle provider's output with the trailer's Index for
 * code paths or its Number for readable text.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Metadata;

public class VehicleTrailerMetadataProvider : MetadataProviderBase<VehicleTrailer>
{
    private readonly IMetadataProvider<Vehicle> _vehicleMetadataProvider;

    public VehicleTrailerMetadataProvider(IMetadataProvider<Vehicle> vehicleMetadataProvider)
    {
        _vehicleMetadataProvider = vehicleMetadataProvider;
    }

    public override Version? GetVersion(VehicleTrailer target)
    {
        if (target == null)
            return null;

        return target.Root?.LastUpdatedWithVersion;
    }

    public override string GetCodeDescription(VehicleTrailer target)
    {
        // The trailer must sit in a VehicleTrailerList whose parent is a Vehicle, or a cast
        // throws. With vehicle Index 1 and trailer Index 0, the result is
        // "CrashReport.Vehicles[1].Trailers[0]".
        Vehicle vehicle = (Vehicle)((VehicleTrailerList)target.Parent).Parent;
        return $"{_vehicleMetadataProvider.GetCodeDescription(vehicle)}.{nameof(Vehicle.Trailers)}[{target.Index}]";
    }

    public override string GetHumanReadableDescription(VehicleTrailer target)
    {
        Vehicle vehicle = (Vehicle)((VehicleTrailerList)target.Parent).Parent;
        return $"Trailer {target.Number} of {_vehicleMetadataProvider.GetHumanReadableDescription(vehicle)}";
    }

    public override string GetHeaderDescription(VehicleTrailer target)
    {
        Vehicle vehicle = (Vehicle)((VehicleTrailerList)target.Parent).Parent;
        // With vehicle Number 2 and trailer Number 1, this gives "Vehicle 2 Trailer 1".
        return $"{_vehicleMetadataProvider.GetHeaderDescription(vehicle)} Trailer {target.Number}";
    }
}
