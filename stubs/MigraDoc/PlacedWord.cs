// Stand-in for MigraDoc (only an AGPL build for PDFsharp 6 is served): lays paragraphs out on PDFsharp's XGraphics.

using PdfSharp.Drawing;

namespace MigraDoc.Rendering;

/// <summary>
/// A word laid out on a page: its text, font and the top left corner of its box.
/// </summary>
internal sealed class PlacedWord
{
    public PlacedWord(string text, XFont font, XBrush brush, double x, double y)
    {
        Text = text;
        Font = font;
        Brush = brush;
        X = x;
        Y = y;
    }

    public string Text { get; }

    public XFont Font { get; }

    public XBrush Brush { get; }

    public double X { get; }

    public double Y { get; }
}
