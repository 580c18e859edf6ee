/*
 * Local validation options: the crash report path inherited at position 0, a reference-data JSON
 * path and an output format.
 */
using Spectre.Console.Cli;
using System.ComponentModel;

namespace SolreRia.Console.Settings;

public class ValidateLocalCrashReportSettings: LocalCrashReportSettings
{
    /// <summary>
    /// Position 1 follows the inherited argument at position 0. It is required, shown in angle
    /// brackets.
    /// </summary>
    [Description("The path to a JSON file containing the eCrash reference data."),
    CommandArgument(1, "<referenceDataPath>")]
    public string? ReferenceDataPath { get; set; }
    
    /// <summary>
    /// When -f is omitted, the format is Report.
    /// </summary>
    [Description("Specifies formatting to apply to the validation report output (Json, Table, or Report)."),
     CommandOption("-f|--format <format>"), DefaultValue(ValidationReportFormat.Report)]
    public ValidationReportFormat Format { get; set; }
}
