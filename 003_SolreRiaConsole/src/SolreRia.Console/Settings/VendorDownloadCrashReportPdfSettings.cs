/*
 * PDF download options: a report GUID, form type and hash, an optional output folder, and
 * rendering switches such as preview, timestamp, revision, omission and redaction.
 */
using Spectre.Console.Cli;
using System.ComponentModel;

namespace SolreRia.Console.Settings;

public class VendorDownloadCrashReportPdfSettings: AuthenticationSettings
{
    [Description("The ID of the crash report to download."),
     CommandArgument(0, "<id>")]
    public Guid Id { get; set; }

    [Description("The form to download (e.g. Lucr)."),
     CommandArgument(1, "<formType>")]
    public string? FormType { get; set; }

    [Description("The hash of the PDF to download, as the API names it in the PDF's path."),
     CommandArgument(2, "<hash>")]
    public string? Hash { get; set; }

    /// <summary>
    /// Optional and with no default, so it stays null when omitted.
    /// </summary>
    [Description("The path to which the crash report PDF should be written."),
     CommandArgument(3, "[outputFolder]")]
    public string? PdfOutputPath { get; set; }

    [Description("Render the PDF in preview mode."),
     CommandOption("--preview")]
    public bool PreviewMode { get; set; }

    /// <summary>
    /// A long value that stays 0 when the option is omitted, and 0 means no reportTimestamp is
    /// sent.
    /// </summary>
    [Description("The report timestamp to render, sent as reportTimestamp (0: not sent)."),
     CommandOption("--timestamp <timestamp>")]
    public long ReportTimestamp { get; set; }

    /// <summary>
    /// When a JSON path is given, the PDF is not opened, and it is written to disk only if the
    /// output folder argument is also supplied.
    /// </summary>
    [Description("A JSON output path: when given, the PDF is not opened, and is written only where [[outputFolder]] is given."),
     CommandOption("--json-output <path>")]
    public string? JsonOutputPath { get; set; }

    /// <summary>
    /// Stays 0 when --revision is omitted.
    /// </summary>
    [Description("The revision of the crash report to download."),
     CommandOption("--revision <revision>")]
    public int Revision { get; set; }

    /// <summary>
    /// Each of these three flags is false unless its switch appears, and they are independent of
    /// each other.
    /// </summary>
    [Description("Omit any attached documents from the PDF."),
     CommandOption("--omitAttachments")]
    public bool OmitAttachments { get; set; }

    [Description("Omit any photos from the PDF."),
     CommandOption("--omitPhotos")        ]
    public bool OmitPhotos { get; set; }

    [Description("Redacts sensitive data on the PDF."),
     CommandOption("--redact")]
    public bool Redact { get; set; }
}
