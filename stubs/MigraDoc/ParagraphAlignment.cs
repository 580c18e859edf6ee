// Stand-in for MigraDoc (only an AGPL build for PDFsharp 6 is served): lays paragraphs out on PDFsharp's XGraphics.

namespace MigraDoc.DocumentObjectModel;

/// <summary>
/// How a paragraph's lines sit between the margins.
/// </summary>
public enum ParagraphAlignment
{
    Left,
    Center,
    Right,

    /// <summary>
    /// Every line but the paragraph's last is stretched to both margins.
    /// </summary>
    Justify
}
