// Stand-in for the vendor web API: its settings (section "VendorApi" of appsettings.json).
namespace VendorApi.Settings;

/// <summary>
/// The stand-in API's settings: where it keeps what it is sent, its sign-in and its download filters.
/// </summary>
public class VendorApiSettings
{
    public const string SectionName = "VendorApi";

    /// <summary>
    /// The folder of the store (reference data, uploaded reports), relative to the current directory.
    /// </summary>
    public string DataFolder { get; set; } = "vendor-api-data";

    /// <summary>
    /// The most items that one page of a download list holds.
    /// </summary>
    public int PageSize { get; set; } = 100;

    public TokenSettings Token { get; set; } = new();

    /// <summary>
    /// The users who may sign in.
    /// </summary>
    public List<UserSettings> Users { get; set; } = new();

    /// <summary>
    /// The filters of <c>vendor/download/v1/filteredReports</c>.
    /// </summary>
    public List<FilterSettings> Filters { get; set; } = new();
}
