namespace ECrash.Core.Models.Document;

/// <summary>
/// A business rule of a document: keeps the document's values consistent as they change.
/// </summary>
public interface IBusinessRule<TDocument> where TDocument : class
{
    /// <summary>
    /// Applies the rule once over the whole document.
    /// </summary>
    void Initialize(TDocument document);

    void PropertyChanged(TDocument document, DocumentPropertyChangedEventArgs change);

    void CollectionChanged(TDocument document, DocumentCollectionChangedEventArgs change);

    void NodeAttached(TDocument document, IDocumentNode<TDocument> node);

    void NodeDetached(TDocument document, IDocumentNode<TDocument> node);
}
