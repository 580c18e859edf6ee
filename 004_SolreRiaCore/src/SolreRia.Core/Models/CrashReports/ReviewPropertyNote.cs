namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// A reviewer's note on a property of a node of a crash report.
/// </summary>
public class ReviewPropertyNote
{
    /// <summary>
    /// The id of the node the note is about.
    /// </summary>
    public Guid NodeId { get; set; }

    public string? PropertyName { get; set; }

    /// <summary>
    /// The property as people read it.
    /// </summary>
    public string? PropertyDescription { get; set; }

    public string? Text { get; set; }
}
