/*
 * Attachment download options: a report GUID, the attachment's hexadecimal SHA-1 hash and
 * filename, and an optional output path.
 */
using Spectre.Console.Cli;
using System.ComponentModel;

namespace SolreRia.Console.Settings;

public class VendorDownloadAttachmentSettings: AuthenticationSettings
{
    /// <summary>
    /// Typed as Guid, so the argument text has to convert to a GUID before the command runs.
    /// </summary>
    [Description("The ID of the crash report containing the attachment to download."),
     CommandArgument(0, "<id>")]
    public Guid Id { get; set; }

    [Description("The SHA-1 hash of the attachment to download, in hexadecimal format."),
     CommandArgument(1, "<hash>")]
    public string? Hash { get; set; }

    [Description("The filename of the attachment to download."),
     CommandArgument(2, "<filename>")]
    public string? Filename { get; set; }

    /// <summary>
    /// Optional, shown in square brackets. When it is omitted the property stays null.
    /// </summary>
    [Description("The path to which attachment data should be written."),
     CommandArgument(4, "[outputPath]")]
    public string? OutputPath { get; set; }
}
