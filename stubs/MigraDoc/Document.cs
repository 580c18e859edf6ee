// Stand-in for MigraDoc (only an AGPL build for PDFsharp 6 is served): lays paragraphs out on PDFsharp's XGraphics.

namespace MigraDoc.DocumentObjectModel;

/// <summary>
/// A document: sections of paragraphs, each section starting on a new page.
/// </summary>
public class Document
{
    internal List<Section> Sections { get; } = new();

    /// <summary>
    /// Adds a section at the end of the document.
    /// </summary>
    public Section AddSection()
    {
        var section = new Section();
        Sections.Add(section);
        return section;
    }
}
