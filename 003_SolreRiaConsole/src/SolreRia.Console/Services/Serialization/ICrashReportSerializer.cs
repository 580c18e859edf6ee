using SolreRia.Core.Models.CrashReports;

namespace SolreRia.Console.Services.Serialization;

/// <summary>
/// Loads crash reports from the files the console is given.
/// </summary>
public interface ICrashReportSerializer
{
    /// <summary>
    /// Loads a crash report from a folder (holding CrashReport.json, Status.json and the attachments as the ZIP holds them),
    /// a ZIP or LACR file, or a JSON file (the report's JSON, or an object holding it under a "CrashReport" key);
    /// the report is bound to the cached reference data with its business rules applied.
    /// </summary>
    Task<CrashReport> LoadAsync(string? path);
}
