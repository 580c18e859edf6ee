using System.Threading;
using System.Threading.Tasks;
using PdfSharp.Pdf;

namespace ECrash.Pdf
{
    /// <summary>
    /// Renders a document with the given options into a PDF.
    /// </summary>
    public interface IPdfRenderer<in TOptions>
    {
        /// <summary>
        /// The exporter renders with the first renderer whose CanRender returns true.
        /// </summary>
        bool CanRender(TOptions options);

        Task RenderAsync(PdfDocument pdf, TOptions options, CancellationToken cancellationToken = default);
    }
}
