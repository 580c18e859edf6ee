namespace ECrash.Core.Models.Document;

/// <summary>
/// A list of values (reference data values) held by a node of a document.
/// </summary>
public class DocumentValueCollection<TRoot, TValue> : DocumentCollectionBase<TRoot, TValue>
    where TRoot : DocumentRoot<TRoot>
{
}
