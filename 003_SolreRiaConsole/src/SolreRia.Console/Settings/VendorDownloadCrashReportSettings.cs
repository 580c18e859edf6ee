/*
 * Single-report download options: the report GUID, an output folder with a default, a revision,
 * and flags for diagrams, attachments, unapproved reports and the PDF. It also has PDF omission
 * and redaction flags, separate diagram and attachment folders, and a retry wait.
 */
using Spectre.Console.Cli;
using System.ComponentModel;

namespace SolreRia.Console.Settings;

public class VendorDownloadCrashReportSettings: AuthenticationSettings
{
    [Description("The ID of the crash report to download."),
     CommandArgument(0, "<id>")]
    public Guid Id { get; set; }

    /// <summary>
    /// When omitted, the default is the relative name "CrashReports", resolved against the working
    /// folder.
    /// </summary>
    [Description("The path to the folder to which crash report data should be written."),
     CommandArgument(1, "[outputFolder]"), DefaultValue("CrashReports")]
    public string? OutputFolder { get; set; }

    /// <summary>
    /// An int that stays 0 when --revision is omitted.
    /// </summary>
    [Description("The revision of the crash report to download."),
     CommandOption("--revision <revision-number>")]
    public int Revision { get; set; }

    [Description("Download diagram files."),
     CommandOption("--diagrams")]
    public bool DownloadDiagrams { get; set; }

    [Description("Download attachments."),
     CommandOption("--attachments")]
    public bool DownloadAttachments { get; set; }

    [Description("Download unapproved reports."),
     CommandOption("--unapproved")]
    public bool DownloadUnapprovedReports { get; set; }

    /// <summary>
    /// Omission and redaction are separate flags from --pdf, and nothing here ties them to it.
    /// </summary>
    [Description("Download LUCR PDF."),
     CommandOption("--pdf")]
    public bool DownloadPdf { get; set; }

    [Description("Omit any attached documents from the PDF."),
     CommandOption("--omitAttachments")]
    public bool OmitAttachments { get; set; }

    [Description("Omit any photos from the PDF."),
     CommandOption("--omitPhotos")        ]
    public bool OmitPhotos { get; set; }

    [Description("Redacts sensitive data on the PDF."),
     CommandOption("--redact")]
    public bool Redact { get; set; }

    /// <summary>
    /// Both folder options stay null unless given, and they have no default here.
    /// </summary>
    [Description("The folder to which the diagram file is written."),
     CommandOption("--diagram-output <folder>")]
    public string? DiagramOutputPath { get; set; }

    [Description("The folder to which the attachments are written."),
     CommandOption("--attachment-output <folder>")]
    public string? AttachmentOutputPath { get; set; }

    /// <summary>
    /// A wait of 5 means 5 seconds between tries while the report is not found. The default 0 means
    /// no waiting.
    /// </summary>
    [Description("Seconds to wait between tries while the crash report is not found (0: do not wait)."),
     CommandOption("--wait <seconds>")]
    public int WaitSeconds { get; set; }
}
