// Stand-in for MigraDoc (only an AGPL build for PDFsharp 6 is served): lays paragraphs out on PDFsharp's XGraphics.

namespace MigraDoc.Rendering;

/// <summary>
/// A document laid out on pages.
/// </summary>
public class FormattedDocument
{
    internal FormattedDocument(IReadOnlyList<IReadOnlyList<PlacedWord>> pages)
    {
        Pages = pages;
    }

    /// <summary>
    /// The number of pages the document takes.
    /// </summary>
    public int PageCount => Pages.Count;

    internal IReadOnlyList<IReadOnlyList<PlacedWord>> Pages { get; }
}
