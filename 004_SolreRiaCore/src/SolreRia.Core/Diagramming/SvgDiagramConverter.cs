/*
 * Turns a diagram's stored SVG bytes into PNG bytes. ConvertDiagramToImage checks its input on the
 * caller's thread. On the thread pool it then parses the bytes, lets each injected filter change
 * that one XDocument in list order, and rasterizes the result with Svg.Skia.
 */
using System.Xml;
using System.Xml.Linq;
using ECrash.Core.Ioc;
using SkiaSharp;
using SolreRia.Core.Models.CrashReports;
using Svg.Skia;

namespace SolreRia.Core.Diagramming;

/// <summary>
/// Rasterizes a diagram's SVG (after every registered <see cref="IDiagramFilter" /> has changed it) into a PNG of the
/// given size: the drawing is scaled to fit and centred on a white background.
/// </summary>
[Singleton]
public class SvgDiagramConverter : IDiagramConverter
{
    /// <summary>
    /// DTDs are skipped and no XmlResolver is set, so parsing fetches nothing the SVG references
    /// from outside.
    /// </summary>
    private static readonly XmlReaderSettings SvgReaderSettings = new() { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };

    private readonly IList<IDiagramFilter> _filters;

    public SvgDiagramConverter(IList<IDiagramFilter> filters)
    {
        _filters = filters;
    }

    public Task<byte[]> ConvertDiagramToImage(Diagram diagram, int width, int height, CancellationToken cancellationToken = default)
    {
        // These checks run before the task is created, so a bad size or missing data throws from
        // the call itself rather than from the returned task.
        if (width <= 0 || height <= 0)
        {
            throw new ArgumentOutOfRangeException(nameof(width), $"The image needs a size of at least 1 x 1 pixel, not {width} x {height}.");
        }

        var data = diagram.Data
                   ?? throw new InvalidOperationException($"The diagram \"{diagram.Filename}\" has no SVG data to render.");

        // The token can only keep the work from starting; once running, filtering and rasterizing
        // go on to the end.
        return Task.Run(() => Rasterize(Filter(data), width, height), cancellationToken);
    }

    private XDocument Filter(byte[] data)
    {
        using var stream = new MemoryStream(data, writable: false);
        using var reader = XmlReader.Create(stream, SvgReaderSettings);
        var svg = XDocument.Load(reader);

        // Filters run in list order on the same document, so each one sees the changes made by
        // those before it.
        foreach (var filter in _filters)
        {
            filter.FilterDiagram(svg);
        }

        return svg;
    }

    private static byte[] Rasterize(XDocument svgDocument, int width, int height)
    {
        using var svg = new SKSvg();
        using (var reader = svgDocument.CreateReader())
        {
            svg.Load(reader);
        }

        var picture = svg.Picture
                      ?? throw new InvalidDataException("The diagram's SVG could not be read.");

        using var bitmap = new SKBitmap(width, height);
        using (var canvas = new SKCanvas(bitmap))
        {
            canvas.Clear(SKColors.White);

            var bounds = picture.CullRect;
            // A picture with empty bounds leaves just the white background.
            if (bounds.Width > 0 && bounds.Height > 0)
            {
                // Uniform fit: bounds of 200 x 100 into 400 x 400 give scale min(2, 4) = 2, so the
                // drawing is 400 x 200 and is shifted by (0, 100) to centre it.
                var scale = Math.Min(width / bounds.Width, height / bounds.Height);
                canvas.Translate((width - bounds.Width * scale) / 2, (height - bounds.Height * scale) / 2);
                canvas.Scale(scale);
                // This comes after the scaling, in picture units, so the bounds' top left corner
                // lands on the centred origin.
                canvas.Translate(-bounds.Left, -bounds.Top);
                canvas.DrawPicture(picture);
            }
        }

        using var image = SKImage.FromBitmap(bitmap);
        using var png = image.Encode(SKEncodedImageFormat.Png, 100);
        return png.ToArray();
    }
}
