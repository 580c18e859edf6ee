/*
 * Labels a train from its own position: the code path uses its Index in the report's Trains, and
 * both readable forms use its Number.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Metadata;

public class TrainMetadataProvider : MetadataProviderBase<Train>
{
    public override Version? GetVersion(Train target)
    {
        if (target == null)
            return null;

        return target.Root?.LastUpdatedWithVersion;
    }

    public override string GetCodeDescription(Train target)
    {
        // For Index 1, this yields "CrashReport.Trains[1]"; the engineer and train passenger
        // providers build on this prefix.
        return $"{nameof(CrashReport)}.{nameof(CrashReport.Trains)}[{target.Index}]";
    }

    public override string GetHumanReadableDescription(Train target)
    {
        return $"Train {target.Number}";
    }

    public override string GetHeaderDescription(Train target)
    {
        return $"Train {target.Number}";
    }
}
