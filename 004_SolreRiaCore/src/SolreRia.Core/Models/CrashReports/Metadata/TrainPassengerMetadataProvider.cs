/*
 * Builds a train passenger's labels by walking up from the passenger to its TrainPassengerList and
 * then to the owning Train. It then combines the train provider's output with the passenger's
 * Index for code paths or its Number for readable text.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Metadata;

public class TrainPassengerMetadataProvider : MetadataProviderBase<TrainPassenger>
{
    private readonly IMetadataProvider<Train> _trainMetadataProvider;

    public TrainPassengerMetadataProvider(IMetadataProvider<Train> trainMetadataProvider)
    {
        _trainMetadataProvider = trainMetadataProvider;
    }

    public override Version? GetVersion(TrainPassenger target)
    {
        if (target == null)
            return null;

        return target.Root?.LastUpdatedWithVersion;
    }

    public override string GetCodeDescription(TrainPassenger target)
    {
        // The passenger must sit in a TrainPassengerList whose parent is a Train, or a cast
        // throws. With train Index 0 and passenger Index 2, the result is
        // "CrashReport.Trains[0].Passengers[2]".
        Train train = (Train)((TrainPassengerList)target.Parent).Parent;
        return $"{_trainMetadataProvider.GetCodeDescription(train)}.{nameof(Train.Passengers)}[{target.Index}]";
    }

    public override string GetHumanReadableDescription(TrainPassenger target)
    {
        Train train = (Train)((TrainPassengerList)target.Parent).Parent;
        return $"Passenger {target.Number} of {_trainMetadataProvider.GetHumanReadableDescription(train)}";
    }

    public override string GetHeaderDescription(TrainPassenger target)
    {
        Train train = (Train)((TrainPassengerList)target.Parent).Parent;
        // With train Number 1 and passenger Number 3, this gives "Train 1 Passenger 3".
        return $"{_trainMetadataProvider.GetHeaderDescription(train)} Passenger {target.Number}";
    }
}
