namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The settings of an agency that validation reads from its context (under the key "AgencySettings").
/// </summary>
public class AgencySettings
{
    public Guid Id { get; set; }

    public List<LocalCaseNumberFormat> LocalCaseNumberFormats { get; } = new();
}
