// Stand-in for MigraDoc (only an AGPL build for PDFsharp 6 is served): lays paragraphs out on PDFsharp's XGraphics.

namespace MigraDoc.DocumentObjectModel;

/// <summary>
/// A paragraph's alignment and font.
/// </summary>
public class ParagraphFormat
{
    public ParagraphAlignment Alignment { get; set; } = ParagraphAlignment.Left;

    public Font Font { get; } = new();
}
