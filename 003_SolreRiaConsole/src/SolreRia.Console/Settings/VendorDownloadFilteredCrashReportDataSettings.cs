/*
 * Filtered download options: an agency GUID, a named filter and a starting row version, together
 * with the inherited credentials.
 */
using Spectre.Console.Cli;
using System.ComponentModel;

namespace SolreRia.Console.Settings;

public class VendorDownloadFilteredCrashReportDataSettings: AuthenticationSettings
{
    [Description("The ID of the agency for which you are downloading crash reports."),
     CommandArgument(0, "<agencyId>")]
    public Guid AgencyId { get; set; }

    /// <summary>
    /// Initialised to null! because the required filterName argument is expected to be bound before
    /// use.
    /// </summary>
    [Description("The name of the filter to apply to the crash report data."),
     CommandArgument(1, "<filterName>")]
    public string Filter { get; set; } = null!;
    
    /// <summary>
    /// When -v is omitted, the value is the sixteen-zero string from DefaultValue.
    /// </summary>
    [Description("The last RowVersion you have seen when downloading crash reports."),
     CommandOption("-v|--version <row-version>"), DefaultValue("0000000000000000")]
    public string? RowVersion { get; set; }
}
