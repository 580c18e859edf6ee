// Stand-in for MigraDoc (only an AGPL build for PDFsharp 6 is served): lays paragraphs out on PDFsharp's XGraphics.

namespace MigraDoc.DocumentObjectModel;

/// <summary>
/// Named colours.
/// </summary>
public static class Colors
{
    public static readonly Color Black = new(0, 0, 0);
}
