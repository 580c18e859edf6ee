/*
 * Describes one history entry: the action taken, when it happened, which actor did it, an optional
 * recipient, and a description.
 */
using ECrash.Core.Models.Document;

namespace SolreRia.Core.Models.CrashReports.History;

public class DocumentHistoryRecord
{
    public long Id { get; set; }
    public DocumentHistoryAction Action { get; set; }
    public DateTime Timestamp { get; set; }
    public string Description { get; set; }
    public Actor Actor { get; set; }
    public Actor? Recipient { get; set; }
}
