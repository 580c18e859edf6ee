namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The unit of a distance measured at the scene.
/// </summary>
public enum DistanceUnit
{
    Feet,
    Miles
}
