// Stand-in for MigraDoc (only an AGPL build for PDFsharp 6 is served): lays paragraphs out on PDFsharp's XGraphics.

namespace MigraDoc.DocumentObjectModel;

/// <summary>
/// The page size and margins; the text is laid out between the margins.
/// </summary>
public class PageSetup
{
    public Unit PageWidth { get; set; } = Unit.FromInch(8.5);

    public Unit PageHeight { get; set; } = Unit.FromInch(11);

    public Unit TopMargin { get; set; } = Unit.FromInch(1);

    public Unit BottomMargin { get; set; } = Unit.FromInch(1);

    public Unit LeftMargin { get; set; } = Unit.FromInch(1);

    public Unit RightMargin { get; set; } = Unit.FromInch(1);
}
