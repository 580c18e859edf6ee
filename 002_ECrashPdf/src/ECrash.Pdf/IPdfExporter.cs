using System.Threading;
using System.Threading.Tasks;

namespace ECrash.Pdf
{
    /// <summary>
    /// Exports a document with the given options as the bytes of a PDF file, with the first renderer that can render it.
    /// </summary>
    public interface IPdfExporter<in TOptions>
    {
        /// <summary>
        /// The whole PDF file is returned in memory as one array.
        /// </summary>
        Task<byte[]> ExportPdfAsync(TOptions options, CancellationToken cancellationToken = default);
    }
}
