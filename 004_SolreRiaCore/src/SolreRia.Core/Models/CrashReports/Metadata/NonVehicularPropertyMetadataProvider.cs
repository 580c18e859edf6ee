/*
 * Labels a damaged non-vehicular property item from its own position: the code path uses its Index
 * in DamagedNonVehicularProperty, and both readable forms use its Number.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Metadata;

public class NonVehicularPropertyMetadataProvider : MetadataProviderBase<NonVehicularProperty>
{
    public override Version? GetVersion(NonVehicularProperty target)
    {
        if (target == null)
            return null;

        return target.Root?.LastUpdatedWithVersion;
    }

    public override string GetCodeDescription(NonVehicularProperty target)
    {
        // The collection name here is DamagedNonVehicularProperty, so Index 0 gives
        // "CrashReport.DamagedNonVehicularProperty[0]".
        return $"{nameof(CrashReport)}.{nameof(CrashReport.DamagedNonVehicularProperty)}[{target.Index}]";
    }

    public override string GetHumanReadableDescription(NonVehicularProperty target)
    {
        return $"Non-Vehicular Property {target.Number}";
    }

    public override string GetHeaderDescription(NonVehicularProperty target)
    {
        return $"Non-Vehicular Property {target.Number}";
    }
}
