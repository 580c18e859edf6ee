namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// Writes distance units for forms.
/// </summary>
public static class DistanceUnitExtensions
{
    /// <summary>
    /// "ft" or "mi"; <c>null</c> when there is no unit.
    /// </summary>
    public static string? Abbreviation(this DistanceUnit? unit)
    {
        return unit switch
        {
            DistanceUnit.Feet => "ft",
            DistanceUnit.Miles => "mi",
            null => null,
            _ => unit.ToString()
        };
    }
}
