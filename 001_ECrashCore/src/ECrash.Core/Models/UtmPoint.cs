namespace ECrash.Core.Models;

/// <summary>
/// A point in Universal Transverse Mercator coordinates, in meters within its zone.
/// </summary>
public class UtmPoint
{
    public double Easting { get; set; }

    public double Northing { get; set; }
}
