/*
 * Labels a witness from its own position: the code path uses its Index in the report's Witnesses,
 * and both readable forms use its Number.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Metadata;

public class WitnessMetadataProvider : MetadataProviderBase<Witness>
{
    public override Version? GetVersion(Witness target)
    {
        if (target == null)
            return null;

        return target.Root?.LastUpdatedWithVersion;
    }

    public override string GetCodeDescription(Witness target)
    {
        // For Index 0, this yields "CrashReport.Witnesses[0]".
        return $"{nameof(CrashReport)}.{nameof(CrashReport.Witnesses)}[{target.Index}]";
    }

    public override string GetHumanReadableDescription(Witness target)
    {
        return $"Witness {target.Number}";
    }

    public override string GetHeaderDescription(Witness target)
    {
        return $"Witness {target.Number}";
    }
}
