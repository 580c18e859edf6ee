using System.Text.RegularExpressions;

namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// A format that an agency requires of local case numbers: a regular expression and its description.
/// </summary>
public class LocalCaseNumberFormat
{
    public string Pattern { get; set; } = string.Empty;

    public string Description { get; set; } = string.Empty;

    public bool IsMatch(string value) => Regex.IsMatch(value, Pattern);
}
