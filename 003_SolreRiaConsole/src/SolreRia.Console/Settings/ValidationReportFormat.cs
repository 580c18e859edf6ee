namespace SolreRia.Console.Settings;

/// <summary>
/// How a validation report is written out.
/// </summary>
public enum ValidationReportFormat
{
    /// <summary>
    /// The report as JSON.
    /// </summary>
    Json,

    /// <summary>
    /// A table of the report's records.
    /// </summary>
    Table,

    /// <summary>
    /// A readable report of the records, grouped by what they target.
    /// </summary>
    Report
}
