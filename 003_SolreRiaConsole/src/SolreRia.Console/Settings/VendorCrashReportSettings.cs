/*
 * Adds the required crash report path at position 0 to the web API credentials and URL.
 */
using Spectre.Console.Cli;
using System.ComponentModel;

namespace SolreRia.Console.Settings;

public class VendorCrashReportSettings: AuthenticationSettings
{
    [Description("The path to a folder, ZIP file, LACR file, or JSON file containing crash report data."),
     CommandArgument(0, "<crashReportPath>")]
    public string? CrashReportPath { get; set; }
}
