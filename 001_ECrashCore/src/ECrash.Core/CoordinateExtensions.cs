using System.Globalization;

namespace ECrash.Core;

/// <summary>
/// Writes latitudes and longitudes (decimal degrees) for forms.
/// </summary>
public static class CoordinateExtensions
{
    /// <summary>
    /// "30.451500 N"; <c>null</c> when there is no latitude.
    /// </summary>
    public static string? ToLatitudeText(this decimal? latitude)
    {
        return latitude.HasValue ? ToText(latitude.Value, "N", "S") : null;
    }

    /// <summary>
    /// "91.187100 W"; <c>null</c> when there is no longitude.
    /// </summary>
    public static string? ToLongitudeText(this decimal? longitude)
    {
        return longitude.HasValue ? ToText(longitude.Value, "E", "W") : null;
    }

    private static string ToText(decimal degrees, string positive, string negative)
    {
        var hemisphere = degrees < 0 ? negative : positive;
        return Math.Abs(degrees).ToString("0.000000", CultureInfo.InvariantCulture) + " " + hemisphere;
    }
}
