using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// A witness of the crash.
/// </summary>
public class Witness : Person
{
    /// <summary>
    /// The witness's number in the report: its position in the report's witnesses, from 1.
    /// </summary>
    [JsonIgnore]
    public int Number => Index + 1;
}
