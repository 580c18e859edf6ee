// Stand-in for MigraDoc (only an AGPL build for PDFsharp 6 is served): lays paragraphs out on PDFsharp's XGraphics.

namespace MigraDoc.DocumentObjectModel;

/// <summary>
/// A length, kept in points (1/72 inch).
/// </summary>
public readonly struct Unit
{
    private Unit(double point)
    {
        Point = point;
    }

    /// <summary>
    /// The length in points.
    /// </summary>
    public double Point { get; }

    public static Unit FromPoint(double point) => new(point);

    public static Unit FromInch(double inch) => new(inch * 72);

    /// <summary>
    /// A number is a length in points.
    /// </summary>
    public static implicit operator Unit(double point) => new(point);

    public static Unit operator -(Unit left, Unit right) => new(left.Point - right.Point);

    public override string ToString() => FormattableString.Invariant($"{Point}pt");
}
