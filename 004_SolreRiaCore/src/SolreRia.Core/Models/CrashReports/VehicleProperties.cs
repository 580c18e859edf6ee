/*
 * Gives the names of Vehicle properties as compile-time string constants. Each one uses nameof, so
 * renaming a property on Vehicle changes its constant too, and naming a property that no longer
 * exists fails to compile.
 */
namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The names of the <see cref="Vehicle" /> properties that validation records target.
/// </summary>
public static class VehicleProperties
{
    /// <summary>
    /// Each value is the bare member name, e.g. "BodyType", with no class prefix or path.
    /// </summary>
    public const string BodyType = nameof(Vehicle.BodyType);

    public const string DamagedAreas = nameof(Vehicle.DamagedAreas);

    public const string Passengers = nameof(Vehicle.Passengers);

    public const string SequenceOfEvents = nameof(Vehicle.SequenceOfEvents);

    public const string TrafficControlDevicesInoperativeOrMissing = nameof(Vehicle.TrafficControlDevicesInoperativeOrMissing);

    public const string TrafficControlDevicesPresent = nameof(Vehicle.TrafficControlDevicesPresent);

    public const string Trailers = nameof(Vehicle.Trailers);

    public const string VehicleConfiguration = nameof(Vehicle.VehicleConfiguration);

    public const string VehicleSpecialSizings = nameof(Vehicle.VehicleSpecialSizings);

    public const string VehicleUsage = nameof(Vehicle.VehicleUsage);

    public const string VehicleUsageDescription = nameof(Vehicle.VehicleUsageDescription);

    public const string Vin = nameof(Vehicle.Vin);

    public const string WeightRating = nameof(Vehicle.WeightRating);
}
