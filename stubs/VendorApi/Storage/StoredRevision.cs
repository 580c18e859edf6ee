// Stand-in for the vendor web API: a revision of a stored report.
namespace VendorApi.Storage;

/// <summary>
/// A revision of a stored report: its number, the SHA-1 of its ZIP, and when it was stored.
/// </summary>
public class StoredRevision
{
    public int Revision { get; set; }

    public string Hash { get; set; } = string.Empty;

    public DateTime Timestamp { get; set; }
}
