/*
 * Server-side validation options: the inherited crash report path and credentials plus an output
 * format that defaults to Report.
 */
using Spectre.Console.Cli;
using System.ComponentModel;

namespace SolreRia.Console.Settings;

public class VendorValidateCrashReportSettings: VendorCrashReportSettings
{
    [Description("Specifies formatting to apply to the validation report output (Json, Table, or Report)."),
     CommandOption("-f|--format <format>"),
     DefaultValue(ValidationReportFormat.Report)]
    public ValidationReportFormat Format { get; set; }
}
