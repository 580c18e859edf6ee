/*
 * Builds an engineer's labels by asking the train provider about the engineer's parent train and
 * appending the engineer part. Every engineer label therefore extends its train's label.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Metadata;

public class EngineerMetadataProvider : MetadataProviderBase<Engineer>
{
    private readonly IMetadataProvider<Train> _trainMetadataProvider;

    public EngineerMetadataProvider(IMetadataProvider<Train> trainMetadataProvider)
    {
        _trainMetadataProvider = trainMetadataProvider;
    }

    public override Version? GetVersion(Engineer target)
    {
        if (target == null)
            return null;

        // A null target returns null, and an engineer not attached to a root also returns null
        // through the null-conditional access.
        return target.Root?.LastUpdatedWithVersion;
    }

    public override string GetCodeDescription(Engineer target)
    {
        // The engineer's Parent is cast directly to Train. With TrainMetadataProvider injected and
        // train Index 1, this gives "CrashReport.Trains[1].Engineer".
        return _trainMetadataProvider.GetCodeDescription((Train)target.Parent) + "." + nameof(Engineer);
    }

    public override string GetHumanReadableDescription(Engineer target)
    {
        return "the engineer of " + _trainMetadataProvider.GetHumanReadableDescription((Train)target.Parent);
    }

    public override string GetHeaderDescription(Engineer target)
    {
        return _trainMetadataProvider.GetHeaderDescription((Train)target.Parent) + " Engineer";
    }
}
