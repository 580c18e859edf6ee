/*
 * Builds labels for one item in a vehicle's sequence of events by walking up from the item to its
 * SequenceOfEvents list and then to the owning Vehicle. It then combines the vehicle provider's
 * output with the item's Index for code paths or its Number for readable text.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Metadata;

public class SequenceOfEventsItemMetadataProvider : MetadataProviderBase<SequenceOfEventsItem>
{
    private readonly IMetadataProvider<Vehicle> _vehicleMetadataProvider;

    public SequenceOfEventsItemMetadataProvider(IMetadataProvider<Vehicle> vehicleMetadataProvider)
    {
        _vehicleMetadataProvider = vehicleMetadataProvider;
    }

    public override Version? GetVersion(SequenceOfEventsItem target)
    {
        if (target == null)
            return null;

        return target.Root?.LastUpdatedWithVersion;
    }

    public override string GetCodeDescription(SequenceOfEventsItem target)
    {
        // The item must sit in a SequenceOfEvents whose parent is a Vehicle, or a cast throws.
        // With vehicle Index 0 and item Index 2, the result is
        // "CrashReport.Vehicles[0].SequenceOfEvents[2]".
        Vehicle vehicle = (Vehicle)((SequenceOfEvents)target.Parent).Parent;
        return $"{_vehicleMetadataProvider.GetCodeDescription(vehicle)}.{nameof(Vehicle.SequenceOfEvents)}[{target.Index}]";
    }

    public override string GetHumanReadableDescription(SequenceOfEventsItem target)
    {
        Vehicle vehicle = (Vehicle)((SequenceOfEvents)target.Parent).Parent;
        // With item Number 3 and vehicle Number 1, this reads "Event 3 in the sequence of events
        // for Vehicle 1".
        return $"Event {target.Number} in the sequence of events for {_vehicleMetadataProvider.GetHumanReadableDescription(vehicle)}";
    }

    public override string GetHeaderDescription(SequenceOfEventsItem target)
    {
        Vehicle vehicle = (Vehicle)((SequenceOfEvents)target.Parent).Parent;
        // The header is shorter, for example "Vehicle 1 Event 3".
        return $"{_vehicleMetadataProvider.GetHeaderDescription(vehicle)} Event {target.Number}";
    }
}
