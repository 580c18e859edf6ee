namespace ECrash.Core.Models;

/// <summary>
/// A border (e.g. a parish's) as a polygon of points in one UTM zone of the northern hemisphere, on the WGS 84 ellipsoid.
/// </summary>
public class UtmGeographicBorder
{
    private const double SemiMajorAxis = 6378137.0;
    private const double Flattening = 1 / 298.257223563;
    private const double ScaleFactor = 0.9996;
    private const double FalseEasting = 500000.0;

    /// <summary>
    /// The UTM zone number (1 to 60) the points are written in.
    /// </summary>
    public int Zone { get; set; }

    /// <summary>
    /// The corners of the polygon, in order; the last joins the first.
    /// </summary>
    public List<UtmPoint> Points { get; set; } = new();

    /// <summary>
    /// Whether a latitude/longitude (degrees, WGS 84) falls within the border.
    /// </summary>
    public bool IsCoordinateWithin(double latitude, double longitude)
    {
        if (Points.Count < 3)
        {
            return false;
        }

        var (easting, northing) = ToUtm(latitude, longitude);

        // ray casting: count the edges a ray from the point to the east crosses
        var inside = false;
        for (int i = 0, j = Points.Count - 1; i < Points.Count; j = i++)
        {
            var a = Points[i];
            var b = Points[j];
            if ((a.Northing > northing) != (b.Northing > northing) &&
                easting < (b.Easting - a.Easting) * (northing - a.Northing) / (b.Northing - a.Northing) + a.Easting)
            {
                inside = !inside;
            }
        }

        return inside;
    }

    /// <summary>
    /// Projects a latitude/longitude into this border's zone (transverse Mercator series for the ellipsoid).
    /// </summary>
    private (double Easting, double Northing) ToUtm(double latitude, double longitude)
    {
        var e2 = Flattening * (2 - Flattening);
        var e4 = e2 * e2;
        var e6 = e4 * e2;
        var ep2 = e2 / (1 - e2);

        var phi = latitude * Math.PI / 180;
        var centralMeridian = (Zone - 1) * 6 - 180 + 3;
        var lambda = (longitude - centralMeridian) * Math.PI / 180;

        var sinPhi = Math.Sin(phi);
        var cosPhi = Math.Cos(phi);
        var tanPhi = Math.Tan(phi);

        var n = SemiMajorAxis / Math.Sqrt(1 - e2 * sinPhi * sinPhi);
        var t = tanPhi * tanPhi;
        var c = ep2 * cosPhi * cosPhi;
        var a = cosPhi * lambda;

        var m = SemiMajorAxis * (
            (1 - e2 / 4 - 3 * e4 / 64 - 5 * e6 / 256) * phi
            - (3 * e2 / 8 + 3 * e4 / 32 + 45 * e6 / 1024) * Math.Sin(2 * phi)
            + (15 * e4 / 256 + 45 * e6 / 1024) * Math.Sin(4 * phi)
            - 35 * e6 / 3072 * Math.Sin(6 * phi));

        var easting = FalseEasting + ScaleFactor * n * (
            a
            + (1 - t + c) * Math.Pow(a, 3) / 6
            + (5 - 18 * t + t * t + 72 * c - 58 * ep2) * Math.Pow(a, 5) / 120);

        var northing = ScaleFactor * (m + n * tanPhi * (
            a * a / 2
            + (5 - t + 9 * c + 4 * c * c) * Math.Pow(a, 4) / 24
            + (61 - 58 * t + t * t + 600 * c - 330 * ep2) * Math.Pow(a, 6) / 720));

        return (easting, northing);
    }
}
