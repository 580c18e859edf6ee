/*
 * Bulk download options that extend the status options with an output folder, a case ID prefix
 * filter, dated folder layout, and download and PDF flags.
 */
using Spectre.Console.Cli;
using System.ComponentModel;

namespace SolreRia.Console.Settings;

/// <summary>
/// Inherits the agency GUID at argument position 0 and the -v row-version option, so the output
/// folder takes position 1.
/// </summary>
public class VendorDownloadCrashReportsSettings: VendorDownloadCrashReportStatusesSettings
{
    /// <summary>
    /// Optional with no default, so it stays null when omitted.
    /// </summary>
    [Description("The path to the folder to which crash report data should be written."),
     CommandArgument(1, "[outputFolder]")]
    public string? OutputPath { get; set; }

    /// <summary>
    /// Keeps reports whose state case ID begins with the filter, with trailing zeros ignored.
    /// </summary>
    [Description("Only the crash reports whose state case ID begins with this one (trailing zeros ignored)."),
     CommandOption("--filter <filter>")]
    public string? Filter { get; set; }

    /// <summary>
    /// When set, each report's files go under year, month and day folders below the output folder.
    /// </summary>
    [Description("Write each crash report's files into year/month/day folders under the output folder."),
     CommandOption("--keep-dir-structure")]
    public bool KeepDirStructure { get; set; }

    [Description("Download diagram files."),
     CommandOption("--diagrams")]
    public bool DownloadDiagrams { get; set; }

    [Description("Download attachments."),
     CommandOption("--attachments")]
    public bool DownloadAttachments { get; set; }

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

    [Description("Download unapproved reports."),
     CommandOption("--unapproved")]
    public bool DownloadUnapprovedReports { get; set; }
}
