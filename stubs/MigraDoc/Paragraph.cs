// Stand-in for MigraDoc (only an AGPL build for PDFsharp 6 is served): lays paragraphs out on PDFsharp's XGraphics.

using System.Text;

namespace MigraDoc.DocumentObjectModel;

/// <summary>
/// A paragraph of text, broken into lines at the spaces between its words.
/// </summary>
public class Paragraph
{
    private readonly StringBuilder _text = new();

    public ParagraphFormat Format { get; } = new();

    internal string Text => _text.ToString();

    /// <summary>
    /// Appends text to the paragraph.
    /// </summary>
    public void AddText(string text)
    {
        _text.Append(text);
    }
}
