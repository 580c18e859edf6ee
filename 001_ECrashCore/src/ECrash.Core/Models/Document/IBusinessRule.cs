namespace ECrash.Core.Models.Document;

/// <summary>
/// A business rule of a document: keeps the document's values consistent as they change.
/// </summary>
public interface IBusinessRule<in TDocument>
{
}
