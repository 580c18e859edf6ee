using PdfSharp.Drawing;
using SolreRia.Core.Models.CrashReports;

namespace SolreRia.Core.Forms.Lucr;

/// <summary>
/// Opens a crash report's PDF attachments so that their pages can be drawn into the LUCR, and counts their pages.
/// </summary>
public sealed class AttachmentLoader : IDisposable
{
    private readonly Dictionary<Attachment, XPdfForm> _pdfs = new();

    /// <summary>
    /// The number of pages of all the PDFs opened.
    /// </summary>
    public int PageCount => _pdfs.Values.Sum(x => x.PageCount);

    /// <summary>
    /// Opens the PDF held by the attachment.
    /// </summary>
    public async Task AddAsync(Attachment attachment, CancellationToken cancellationToken = default)
    {
        if (_pdfs.ContainsKey(attachment))
        {
            return;
        }

        var data = attachment.Data
            ?? throw new InvalidOperationException($"The attachment \"{attachment.Filename}\" has no content to render.");

        var pdf = await Task.Run(
            () =>
            {
                using var stream = new MemoryStream(data, writable: false);
                return XPdfForm.FromStream(stream);
            },
            cancellationToken);

        _pdfs.Add(attachment, pdf);
    }

    /// <summary>
    /// The opened PDF of an attachment added before.
    /// </summary>
    public XPdfForm GetPdf(Attachment attachment)
    {
        if (!_pdfs.TryGetValue(attachment, out var pdf))
        {
            throw new InvalidOperationException($"The attachment \"{attachment.Filename}\" was not loaded.");
        }

        return pdf;
    }

    public void Dispose()
    {
        foreach (var pdf in _pdfs.Values)
        {
            pdf.Dispose();
        }

        _pdfs.Clear();
    }
}
