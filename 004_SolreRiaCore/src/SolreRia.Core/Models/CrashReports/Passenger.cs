using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// A passenger of a vehicle.
/// </summary>
public class Passenger : Occupant
{
    /// <summary>
    /// The passenger's number in the vehicle: its position in the vehicle's passengers, from 1.
    /// </summary>
    [JsonIgnore]
    public int Number => Index + 1;
}
