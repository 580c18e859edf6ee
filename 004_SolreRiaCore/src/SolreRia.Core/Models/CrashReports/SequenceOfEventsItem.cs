using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// An event of a vehicle's sequence of events.
/// </summary>
public class SequenceOfEventsItem : DocumentNode<CrashReport>
{
    private VehicleEvent? _event;
    private string? _eventDescription;
    private bool _isMostHarmfulEvent;

    /// <summary>
    /// The event's number in the vehicle's sequence of events: its position in the sequence, from 1.
    /// </summary>
    [JsonIgnore]
    public int Number => Index + 1;

    public VehicleEvent? Event
    {
        get => _event;
        set => SetProperty(ref _event, value);
    }

    [MaxLength(255)]
    public string? EventDescription
    {
        get => _eventDescription;
        set => SetProperty(ref _eventDescription, value);
    }

    /// <summary>
    /// Whether this is the vehicle's most harmful event; at most one event of a sequence is.
    /// </summary>
    public bool IsMostHarmfulEvent
    {
        get => _isMostHarmfulEvent;
        set => SetProperty(ref _isMostHarmfulEvent, value);
    }
}
