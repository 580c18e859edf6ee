using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// A passenger of a train involved in the crash.
/// </summary>
public class TrainPassenger : Person
{
    /// <summary>
    /// The passenger's number in the train: its position in the train's passengers, from 1.
    /// </summary>
    [JsonIgnore]
    public int Number => Index + 1;
}
