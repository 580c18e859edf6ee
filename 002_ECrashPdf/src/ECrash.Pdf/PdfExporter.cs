/*
 * Builds a PDF for an options value by handing a fresh document to the first registered renderer
 * that accepts it, then saving the result to a byte array.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ECrash.Core.Ioc;
using PdfSharp.Pdf;

namespace ECrash.Pdf
{
    [Singleton]
    [Service(typeof(IPdfExporter<>))]
    public class PdfExporter<TOptions> : IPdfExporter<TOptions>
    {
        private readonly IList<IPdfRenderer<TOptions>> _renderers;

        public PdfExporter(IList<IPdfRenderer<TOptions>> renderers)
        {
            _renderers = renderers;
        }

        public Task<byte[]> ExportPdfAsync(TOptions options, CancellationToken cancellationToken = default)
        {
            // The renderer is chosen before Task.Run, so when none accepts the options, the
            // InvalidOperationException from First escapes from this call itself rather than
            // through the returned task. List order decides which renderer wins.
            var renderer = _renderers.First(x => x.CanRender(options));

            return Task.Run(async () =>
            {
                await
                    using var stream = new MemoryStream();

                using var pdf = new PdfDocument();

                await renderer.RenderAsync(pdf, options, cancellationToken);

                // The document is saved only after rendering finishes, and the bytes are copied
                // out before both the stream and the document are disposed.
                pdf.Save(stream);

                return stream.ToArray();
            }, cancellationToken);
        }
    }
}
