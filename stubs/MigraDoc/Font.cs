// Stand-in for MigraDoc (only an AGPL build for PDFsharp 6 is served): lays paragraphs out on PDFsharp's XGraphics.

namespace MigraDoc.DocumentObjectModel;

/// <summary>
/// The font a paragraph is written in.
/// </summary>
public class Font
{
    /// <summary>
    /// The font family's name, as the font resolver knows it.
    /// </summary>
    public string Name { get; set; } = "Arial";

    /// <summary>
    /// The em size.
    /// </summary>
    public Unit Size { get; set; } = Unit.FromPoint(10);

    public Color Color { get; set; } = Colors.Black;
}
