namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The attachments of a crash report.
/// </summary>
public class AttachmentList : DocumentNodeCollection<CrashReport, Attachment>
{
}
