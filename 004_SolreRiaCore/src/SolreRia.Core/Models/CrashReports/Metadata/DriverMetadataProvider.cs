/*
 * Builds a driver's labels by asking the vehicle provider about the driver's parent vehicle and
 * appending the driver part. Every driver label therefore extends its vehicle's label.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Metadata;

public class DriverMetadataProvider : MetadataProviderBase<Driver>
{
    private readonly IMetadataProvider<Vehicle> _vehicleMetadataProvider;

    public DriverMetadataProvider(IMetadataProvider<Vehicle> vehicleMetadataProvider)
    {
        _vehicleMetadataProvider = vehicleMetadataProvider;
    }

    public override Version? GetVersion(Driver target)
    {
        if (target == null)
            return null;

        // A null target returns null, and a driver not attached to a root also returns null
        // through the null-conditional access.
        return target.Root?.LastUpdatedWithVersion;
    }

    public override string GetCodeDescription(Driver target)
    {
        // The driver's Parent is cast directly to Vehicle. With VehicleMetadataProvider injected
        // and vehicle Index 0, this gives "CrashReport.Vehicles[0].Driver".
        return _vehicleMetadataProvider.GetCodeDescription((Vehicle)target.Parent) + "." + nameof(Driver);
    }

    public override string GetHumanReadableDescription(Driver target)
    {
        return "the driver of " + _vehicleMetadataProvider.GetHumanReadableDescription((Vehicle)target.Parent);
    }

    public override string GetHeaderDescription(Driver target)
    {
        return _vehicleMetadataProvider.GetHeaderDescription((Vehicle)target.Parent) + " Driver";
    }
}
