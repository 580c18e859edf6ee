/*
 * Labels a non-motorist from its own position: the code path uses its Index within the report's
 * NonMotorists, and both readable forms use its Number.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Metadata;

public class NonMotoristMetadataProvider : MetadataProviderBase<NonMotorist>
{
    public override Version? GetVersion(NonMotorist target)
    {
        if (target == null)
            return null;

        return target.Root?.LastUpdatedWithVersion;
    }

    public override string GetCodeDescription(NonMotorist target)
    {
        // For Index 2, this yields "CrashReport.NonMotorists[2]".
        return $"{nameof(CrashReport)}.{nameof(CrashReport.NonMotorists)}[{target.Index}]";
    }

    public override string GetHumanReadableDescription(NonMotorist target)
    {
        return $"Non-Motorist {target.Number}";
    }

    public override string GetHeaderDescription(NonMotorist target)
    {
        return $"Non-Motorist {target.Number}";
    }
}
