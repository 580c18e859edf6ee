using System.Threading;
using System.Threading.Tasks;

namespace ECrash.Pdf
{
    /// <summary>
    /// Converts the images drawn into PDFs.
    /// </summary>
    public interface IPdfImageConverter
    {
        /// <summary>
        /// Shrinks an image so that it fits within the given size in pixels (keeping its aspect ratio); a smaller image is returned as it is.
        /// </summary>
        Task<byte[]> ResizeImageAsync(byte[] data, int maxWidth, int maxHeight, CancellationToken cancellationToken = default);
    }
}
