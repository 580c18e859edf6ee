/*
 * Labels a vehicle from its own position: the code path uses its Index in the report's Vehicles,
 * and both readable forms use its Number.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Metadata;

public class VehicleMetadataProvider : MetadataProviderBase<Vehicle>
{
    public override Version? GetVersion(Vehicle target)
    {
        if (target == null)
            return null;

        return target.Root?.LastUpdatedWithVersion;
    }

    public override string GetCodeDescription(Vehicle target)
    {
        // For Index 0, this yields "CrashReport.Vehicles[0]"; the driver, passenger, trailer and
        // event providers extend this prefix.
        return $"{nameof(CrashReport)}.{nameof(CrashReport.Vehicles)}[{target.Index}]";
    }

    public override string GetHumanReadableDescription(Vehicle target)
    {
        return $"Vehicle {target.Number}";
    }

    public override string GetHeaderDescription(Vehicle target)
    {
        return $"Vehicle {target.Number}";
    }
}
