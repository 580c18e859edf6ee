// Stand-in for the vendor web API: a filter of vendor/download/v1/filteredReports.
namespace VendorApi.Settings;

/// <summary>
/// A named filter: the fields of each report that it returns.
/// </summary>
public class FilterSettings
{
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Paths into the report's JSON (e.g. <c>LocalCaseNumber</c>, <c>Parish.Name</c>, <c>Vehicles[0].Make</c>).
    /// </summary>
    public List<string> Fields { get; set; } = new();
}
