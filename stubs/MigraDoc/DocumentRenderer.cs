// Stand-in for MigraDoc (only an AGPL build for PDFsharp 6 is served): lays paragraphs out on PDFsharp's XGraphics.

using System.Globalization;
using MigraDoc.DocumentObjectModel;
using PdfSharp.Drawing;

namespace MigraDoc.Rendering;

/// <summary>
/// Lays a document out on pages (each section from a new page, its paragraphs wrapped to the width between the margins)
/// and draws its pages word by word.
/// </summary>
public class DocumentRenderer
{
    private static readonly char[] WordSeparators = { ' ', '\t', '\r', '\n' };

    private readonly Document _document;

    public DocumentRenderer(Document document)
    {
        _document = document;
    }

    /// <summary>
    /// The laid out document; set by <see cref="PrepareDocument" />.
    /// </summary>
    public FormattedDocument FormattedDocument { get; private set; }

    /// <summary>
    /// Lays the document out on pages.
    /// </summary>
    public void PrepareDocument()
    {
        using var measure = XGraphics.CreateMeasureContext(new XSize(1000, 1000), XGraphicsUnit.Point, XPageDirection.Downwards);

        var pages = new List<IReadOnlyList<PlacedWord>>();
        foreach (var section in _document.Sections)
        {
            LayOutSection(section, measure, pages);
        }

        FormattedDocument = new FormattedDocument(pages);
    }

    /// <summary>
    /// Draws a page (numbered from 1) of the laid out document.
    /// </summary>
    public void RenderPage(XGraphics gfx, int page)
    {
        if (FormattedDocument == null)
        {
            throw new InvalidOperationException("The document is not laid out yet: call PrepareDocument first.");
        }

        if (page < 1 || page > FormattedDocument.PageCount)
        {
            throw new ArgumentOutOfRangeException(nameof(page), page, $"The document has {FormattedDocument.PageCount} page(s).");
        }

        foreach (var word in FormattedDocument.Pages[page - 1])
        {
            gfx.DrawString(word.Text, word.Font, word.Brush, word.X, word.Y, XStringFormats.TopLeft);
        }
    }

    private static void LayOutSection(Section section, XGraphics measure, List<IReadOnlyList<PlacedWord>> pages)
    {
        var setup = section.PageSetup;
        var left = setup.LeftMargin.Point;
        var top = setup.TopMargin.Point;
        var width = setup.PageWidth.Point - setup.LeftMargin.Point - setup.RightMargin.Point;
        var bottom = setup.PageHeight.Point - setup.BottomMargin.Point;

        if (width <= 0 || bottom <= top)
        {
            throw new InvalidOperationException("The page setup's margins leave no room for text.");
        }

        var page = new List<PlacedWord>();
        pages.Add(page);
        var y = top;

        foreach (var paragraph in section.Paragraphs)
        {
            var format = paragraph.Format;
            // Every paragraph is set in the regular face of its font, with no bold or italic,
            // unlike MigraDoc, whose Font also has Bold, Italic and Underline settings that the
            // renderer applies.
            var font = new XFont(format.Font.Name, format.Font.Size.Point);
            var brush = new XSolidBrush(XColor.FromArgb(format.Font.Color.Red, format.Font.Color.Green, format.Font.Color.Blue));
            var lineHeight = font.GetHeight();
            var spaceWidth = measure.MeasureString(" ", font).Width;

            var lines = BreakIntoLines(paragraph.Text, font, measure, width, spaceWidth);

            for (var i = 0; i < lines.Count; i++)
            {
                // a line that does not fit goes to the next page, unless the page is still empty
                if (y + lineHeight > bottom && y > top)
                {
                    page = new List<PlacedWord>();
                    pages.Add(page);
                    y = top;
                }

                var isLastLine = i == lines.Count - 1;
                PlaceLine(lines[i], format.Alignment, isLastLine, font, brush, left, y, width, spaceWidth, page);
                y += lineHeight;
            }
        }
    }

    /// <summary>
    /// Breaks a paragraph's text into lines of words that fit the width; an empty paragraph still takes one (empty) line.
    /// </summary>
    private static List<List<(string Text, double Width)>> BreakIntoLines(string text, XFont font, XGraphics measure, double width, double spaceWidth)
    {
        var lines = new List<List<(string Text, double Width)>>();
        var line = new List<(string Text, double Width)>();
        var lineWidth = 0.0;

        foreach (var word in text.Split(WordSeparators, StringSplitOptions.RemoveEmptyEntries))
        {
            foreach (var piece in SplitToFit(word, font, measure, width))
            {
                var widthWithPiece = line.Count == 0 ? piece.Width : lineWidth + spaceWidth + piece.Width;
                if (line.Count > 0 && widthWithPiece > width)
                {
                    lines.Add(line);
                    line = new List<(string Text, double Width)>();
                    widthWithPiece = piece.Width;
                }

                line.Add(piece);
                lineWidth = widthWithPiece;
            }
        }

        if (line.Count > 0 || lines.Count == 0)
        {
            lines.Add(line);
        }

        return lines;
    }

    /// <summary>
    /// A word wider than the line is cut into pieces that fit, between its characters.
    /// </summary>
    private static IEnumerable<(string Text, double Width)> SplitToFit(string word, XFont font, XGraphics measure, double width)
    {
        var wordWidth = measure.MeasureString(word, font).Width;
        if (wordWidth <= width)
        {
            yield return (word, wordWidth);
            yield break;
        }

        var piece = string.Empty;
        var pieceWidth = 0.0;
        var characters = StringInfo.GetTextElementEnumerator(word);
        while (characters.MoveNext())
        {
            var longer = piece + characters.GetTextElement();
            var longerWidth = measure.MeasureString(longer, font).Width;
            if (longerWidth > width && piece.Length > 0)
            {
                yield return (piece, pieceWidth);
                longer = characters.GetTextElement();
                longerWidth = measure.MeasureString(longer, font).Width;
            }

            piece = longer;
            pieceWidth = longerWidth;
        }

        if (piece.Length > 0)
        {
            yield return (piece, pieceWidth);
        }
    }

    private static void PlaceLine(
        List<(string Text, double Width)> line,
        ParagraphAlignment alignment,
        bool isLastLine,
        XFont font,
        XBrush brush,
        double left,
        double y,
        double width,
        double spaceWidth,
        List<PlacedWord> page)
    {
        if (line.Count == 0)
        {
            return;
        }

        var lineWidth = line.Sum(x => x.Width) + spaceWidth * (line.Count - 1);
        var x = left;
        var gap = spaceWidth;

        switch (alignment)
        {
            case ParagraphAlignment.Center:
                x += (width - lineWidth) / 2;
                break;
            case ParagraphAlignment.Right:
                x += width - lineWidth;
                break;
            case ParagraphAlignment.Justify when !isLastLine && line.Count > 1:
                gap += (width - lineWidth) / (line.Count - 1);
                break;
        }

        foreach (var word in line)
        {
            page.Add(new PlacedWord(word.Text, font, brush, x, y));
            x += word.Width + gap;
        }
    }
}
