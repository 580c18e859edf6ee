namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The conductor of a train involved in the crash.
/// </summary>
public class Conductor : Person
{
}
