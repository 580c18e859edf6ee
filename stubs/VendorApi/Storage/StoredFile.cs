// Stand-in for the vendor web API: a file of a stored report (its diagram or an attachment).
namespace VendorApi.Storage;

/// <summary>
/// A diagram or attachment of a stored report: its name and hash as the report gives them, and the tag it is downloaded by
/// (the SHA-1 of its content, which also names its file in the store).
/// </summary>
public class StoredFile
{
    public string Filename { get; set; } = string.Empty;

    public string Hash { get; set; } = string.Empty;

    public string Tag { get; set; } = string.Empty;
}
