/*
 * Holds a document's history as an Id plus a list of records that starts empty.
 */
namespace SolreRia.Core.Models.CrashReports.History;

public class DocumentHistory
{
    public Guid Id { get; set; }
    public List<DocumentHistoryRecord> Records { get; } = new List<DocumentHistoryRecord>();
}
