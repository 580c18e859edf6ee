// Stand-in for the vendor web API: the metadata of a stored report (report.json in its folder).
using ECrash.Core;
using SolreRia.Core.Models.CrashReports;

namespace VendorApi.Storage;

/// <summary>
/// What the store keeps about an uploaded report beside its revisions' ZIPs and its files.
/// </summary>
public class StoredCrashReport
{
    public Guid Id { get; set; }

    public Guid AgencyId { get; set; }

    /// <summary>
    /// The report's <see cref="CrashReport.NodeId" />: an upload of the same report is a new revision of it.
    /// </summary>
    public Guid NodeId { get; set; }

    public string? LocalCaseNumber { get; set; }

    /// <summary>
    /// The id the state gives the report when its first upload completes (<see cref="CrashReport.StateCaseId" />), kept for its later revisions.
    /// </summary>
    public string? StateCaseId { get; set; }

    /// <summary>
    /// The latest revision.
    /// </summary>
    public int Revision { get; set; }

    public CrashReportStatus Status { get; set; } = new();

    /// <summary>
    /// The store's row version at the report's last change.
    /// </summary>
    public RowVersion RowVersion { get; set; }

    /// <summary>
    /// When the report last changed (UTC).
    /// </summary>
    public DateTime LastModified { get; set; }

    public string? LastModifiedUser { get; set; }

    public List<StoredRevision> Revisions { get; set; } = new();

    public List<StoredFile> Diagrams { get; set; } = new();

    public List<StoredFile> Attachments { get; set; } = new();
}
