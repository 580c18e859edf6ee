using SolreRia.Core.Models.CrashReports;

namespace SolreRia.Core.Forms.Lucr;

/// <summary>
/// What to render into a LUCR PDF: a crash report (or none, for a blank form) and how to render it.
/// </summary>
public class LucrOptions
{
    /// <summary>
    /// The crash report to fill the form with; <c>null</c> renders the blank form.
    /// </summary>
    public CrashReport? CrashReport { get; set; }

    /// <summary>
    /// The revision id of the form to render (e.g. "Rev2024_1"); when not set, the revision is chosen from the crash report.
    /// </summary>
    public string? FormVersion { get; set; }

    /// <summary>
    /// Whether personal information is redacted.
    /// </summary>
    public bool Redact { get; set; }

    /// <summary>
    /// Whether the photo pages are rendered.
    /// </summary>
    public bool IncludePhotos { get; set; }

    /// <summary>
    /// Whether the pages of the PDF attachments are rendered.
    /// </summary>
    public bool IncludeAttachments { get; set; }

    /// <summary>
    /// Lines written across every page as a watermark.
    /// </summary>
    public IList<string> WatermarkLines { get; set; } = new List<string>();
}
