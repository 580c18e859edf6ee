using ECrash.Core.Ioc;
using ECrash.Pdf;
using SkiaSharp;

namespace SolreRia.Core.Forms;

/// <summary>
/// Shrinks the photos drawn into PDFs with SkiaSharp. A JPEG or PNG that already fits is returned as it is, at once (the
/// diagram page draws its image without waiting for it); any other image is re-encoded on the thread pool, a JPEG as JPEG
/// and everything else as PNG (the formats PDFsharp can draw).
/// </summary>
[Singleton]
public class SkiaPdfImageConverter : IPdfImageConverter
{
    private const int JpegQuality = 90;

    public Task<byte[]> ResizeImageAsync(byte[] data, int maxWidth, int maxHeight, CancellationToken cancellationToken = default)
    {
        if (maxWidth <= 0 || maxHeight <= 0)
        {
            throw new ArgumentOutOfRangeException(nameof(maxWidth), $"The image needs room of at least 1 x 1 pixel, not {maxWidth} x {maxHeight}.");
        }

        SKEncodedImageFormat format;
        int width, height;
        using (var codec = SKCodec.Create(new SKMemoryStream(data)))
        {
            if (codec == null)
            {
                throw new InvalidDataException("The data is not an image that SkiaSharp can read.");
            }

            (format, width, height) = (codec.EncodedFormat, codec.Info.Width, codec.Info.Height);
        }

        var scale = Math.Min(1.0, Math.Min((double)maxWidth / width, (double)maxHeight / height));
        if (scale >= 1.0 && format is SKEncodedImageFormat.Jpeg or SKEncodedImageFormat.Png)
        {
            return Task.FromResult(data);
        }

        return Task.Run(() => Resize(data, format, width, height, scale), cancellationToken);
    }

    private static byte[] Resize(byte[] data, SKEncodedImageFormat format, int width, int height, double scale)
    {
        using var decoded = SKBitmap.Decode(data)
                            ?? throw new InvalidDataException("The image could not be decoded.");

        var size = new SKImageInfo(
            Math.Max(1, (int)Math.Round(width * scale)),
            Math.Max(1, (int)Math.Round(height * scale)));

        using var resized = scale < 1.0
            ? decoded.Resize(size, new SKSamplingOptions(SKCubicResampler.Mitchell))
            : decoded.Copy();

        var outputFormat = format == SKEncodedImageFormat.Jpeg ? SKEncodedImageFormat.Jpeg : SKEncodedImageFormat.Png;

        using var image = SKImage.FromBitmap(resized);
        using var encoded = image.Encode(outputFormat, JpegQuality);
        return encoded.ToArray();
    }
}
