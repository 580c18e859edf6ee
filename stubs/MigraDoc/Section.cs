// Stand-in for MigraDoc (only an AGPL build for PDFsharp 6 is served): lays paragraphs out on PDFsharp's XGraphics.

namespace MigraDoc.DocumentObjectModel;

/// <summary>
/// A run of paragraphs laid out on pages of one page setup.
/// </summary>
public class Section
{
    /// <summary>
    /// The size and margins of the section's pages.
    /// </summary>
    public PageSetup PageSetup { get; } = new();

    internal List<Paragraph> Paragraphs { get; } = new();

    /// <summary>
    /// Adds a paragraph at the end of the section.
    /// </summary>
    public Paragraph AddParagraph()
    {
        var paragraph = new Paragraph();
        Paragraphs.Add(paragraph);
        return paragraph;
    }
}
