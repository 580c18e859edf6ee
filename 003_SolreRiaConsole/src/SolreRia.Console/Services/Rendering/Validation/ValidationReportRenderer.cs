/*
 * Renders a ValidationReport to the console in one of three formats. JSON goes to standard output
 * as plain text. The table and the readable report go through Spectre's AnsiConsole, and both
 * print the same one-line summary, the table after its rows and the report before its groups.
 * Colours come from GetColor, and target labels fall back to NoTarget.
 */
using ECrash.Core.Models.Validation;
using Newtonsoft.Json;
using SolreRia.Console.Settings;
using Spectre.Console;

namespace SolreRia.Console.Services.Rendering.Validation;

/// <summary>
/// Writes a validation report as JSON, as a table of its records, or as a readable report grouped by what the records target.
/// </summary>
public class ValidationReportRenderer : IValidationReportRenderer
{
    /// <summary>
    /// Label for a record without targets, and for a target without a NodeDescription.
    /// </summary>
    private const string NoTarget = "(no target)";

    public async Task RenderAsync(ValidationReport report, ValidationReportFormat format)
    {
        ArgumentNullException.ThrowIfNull(report);

        switch (format)
        {
            case ValidationReportFormat.Json:
                // The JSON output has no summary line, so it can be piped as is.
                await System.Console.Out.WriteLineAsync(JsonConvert.SerializeObject(report, Formatting.Indented));
                break;
            case ValidationReportFormat.Table:
                RenderTable(report);
                break;
            case ValidationReportFormat.Report:
                RenderReport(report);
                break;
            default:
                // Only undefined enum values reach this branch.
                throw new ArgumentOutOfRangeException(nameof(format), format, "Unknown validation report format.");
        }
    }

    private static void RenderTable(ValidationReport report)
    {
        var table = new Table()
            .AddColumn("Status")
            .AddColumn("Rule")
            .AddColumn("Target")
            .AddColumn("Text");

        foreach (var record in report.Records)
        {
            // Several targets share one cell, one per line.
            var targets = record.Targets.Count == 0
                ? NoTarget
                : string.Join(Environment.NewLine, record.Targets.Select(DescribeTarget));

            table.AddRow(
                new Markup($"[{GetColor(record)}]{record.Status}[/]"),
                new Text(record.Rule ?? string.Empty),
                new Text(targets),
                new Text(record.Text));
        }

        AnsiConsole.Write(table);
        RenderSummary(report);
    }

    private static void RenderReport(ValidationReport report)
    {
        RenderSummary(report);

        // a record appears once under each node it targets (with the node's properties it names), the nodes in the order of their first record
        var groups = report.Records
            .SelectMany(record => record.Targets.Count == 0
                ? new[] { (Node: NoTarget, Properties: string.Empty, Record: record) }
                : record.Targets
                    .GroupBy(target => target.NodeDescription ?? NoTarget)
                    .Select(node => (Node: node.Key, Properties: string.Join(", ", node.Select(target => target.PropertyName).Where(name => !string.IsNullOrEmpty(name)).Distinct()), Record: record)))
            .GroupBy(entry => entry.Node);

        // Example: a record that targets A.x, A.y and B appears under A as "x, y: text" and under
        // B as just "text". Nodes are listed in the order of their first record.
        foreach (var group in groups)
        {
            AnsiConsole.WriteLine();
            AnsiConsole.MarkupLine($"[bold]{Markup.Escape(group.Key)}[/]");

            // Within a node, the highest status comes first; OrderByDescending is stable, so
            // records with the same status keep the report's order.
            foreach (var (_, properties, record) in group.OrderByDescending(entry => entry.Record.Status))
            {
                var propertiesText = properties.Length == 0 ? string.Empty : $"{Markup.Escape(properties)}: ";
                // The text is trimmed and escaped, because this line is markup.
                AnsiConsole.MarkupLine($"  [{GetColor(record)}]{record.Status}[/] {propertiesText}{Markup.Escape(record.Text.Trim())}");
            }
        }
    }

    private static void RenderSummary(ValidationReport report)
    {
        var verdict = report.IsValid ? "[green]valid[/]" : "[red]not valid[/]";
        AnsiConsole.MarkupLine($"Validation status: [bold]{report.Status}[/] ({verdict}, {report.Records.Count} record(s))");
    }

    private static string DescribeTarget(ValidationTarget target)
    {
        // Gives, for example, "Vehicle 1.Speed", or just "Vehicle 1" when the target names no
        // property.
        return string.IsNullOrEmpty(target.PropertyName)
            ? target.NodeDescription ?? NoTarget
            : $"{target.NodeDescription ?? NoTarget}.{target.PropertyName}";
    }

    private static string GetColor(ValidationRecord record)
    {
        // Red depends only on whether the record blocks submission, whatever its status. Other
        // records are yellow from Warning upward and blue below it.
        if (record.BlocksSubmission)
        {
            return "red";
        }

        return record.Status >= ValidationStatus.Warning ? "yellow" : "blue";
    }
}
