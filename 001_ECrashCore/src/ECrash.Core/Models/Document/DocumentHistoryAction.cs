namespace ECrash.Core.Models.Document;

/// <summary>
/// What was done to a document, as its history records it.
/// </summary>
public enum DocumentHistoryAction
{
    Created,
    Updated,
    Submitted,
    Approved,
    Rejected,
    Voided,

    /// <summary>
    /// Handed to another owner (the record's recipient).
    /// </summary>
    Reassigned
}
