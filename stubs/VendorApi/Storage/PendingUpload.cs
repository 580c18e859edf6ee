// Stand-in for the vendor web API: an upload waiting for attachments (kept in memory).
using ECrash.Core;
using ECrash.Core.Models.Document;
using SolreRia.Core.Models.CrashReports;

namespace VendorApi.Storage;

/// <summary>
/// An uploaded report whose attachments have not all arrived: the report, who uploaded it, the reviewer, and the token
/// that the attachments' uploads must name.
/// </summary>
public class PendingUpload
{
    public PendingUpload(Guid id, string token, CrashReport crashReport, string username, Actor? reviewer)
    {
        Id = id;
        Token = token;
        CrashReport = crashReport;
        Username = username;
        Reviewer = reviewer;
    }

    public Guid Id { get; }

    public string Token { get; }

    public CrashReport CrashReport { get; }

    public string Username { get; }

    public Actor? Reviewer { get; }

    /// <summary>
    /// The attachments (diagrams included) whose content has not arrived.
    /// </summary>
    public IList<AttachmentKey> GetMissingAttachments()
    {
        return CrashReport.EnumerateAttachments(attachment => attachment.Data == null)
            .Select(attachment => new AttachmentKey(attachment.Hash, (string)attachment.Filename))
            .Distinct()
            .ToList();
    }

    /// <summary>
    /// Gives the content to every attachment of that hash and file name; false when the report has none.
    /// </summary>
    public bool AddAttachmentData(AttachmentKey key, byte[] data)
    {
        var attachments = CrashReport.EnumerateAttachments(attachment => attachment.Hash == key.Hash && (string)attachment.Filename == key.Filename).ToList();
        foreach (var attachment in attachments)
        {
            attachment.Data = data;
        }

        return attachments.Count > 0;
    }
}
