namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The events of a vehicle, in the order they happened.
/// </summary>
public class SequenceOfEvents : DocumentNodeCollection<CrashReport, SequenceOfEventsItem>
{
}
