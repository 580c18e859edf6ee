/*
 * Adapts the five document notifications of IBusinessRule to virtual hooks that also receive the
 * reference data filtered for the document's ReferenceDataEpoch, so derived rules override only
 * the hooks they need. The filter is fetched from the cache again on each notification, so a
 * changed epoch takes effect on the next notification. Every hook does nothing by default.
 */
using ECrash.Core.Models.ReferenceData;

namespace ECrash.Core.Models.Document.BusinessRules;

/// <summary>
/// Base class of the business rules of a document: each notification is handed on with the reference data in effect for the document.
/// </summary>
public abstract class DocumentBusinessRuleBase<TDocument> : IBusinessRule<TDocument> where TDocument : DocumentRoot<TDocument>
{
    protected DocumentBusinessRuleBase(IReferenceDataCache referenceDataCache)
    {
        ReferenceDataCache = referenceDataCache;
    }

    protected IReferenceDataCache ReferenceDataCache { get; }

    public void Initialize(TDocument document) => OnInitializeCore(document, GetReferenceData(document));

    public void PropertyChanged(TDocument document, DocumentPropertyChangedEventArgs change) => OnPropertyChangeCore(document, GetReferenceData(document), change);

    public void CollectionChanged(TDocument document, DocumentCollectionChangedEventArgs change) => OnCollectionChangeCore(document, GetReferenceData(document), change);

    /// <summary>
    /// The node hooks take the node before the reference data, while the other hooks take the
    /// reference data first.
    /// </summary>
    public void NodeAttached(TDocument document, IDocumentNode<TDocument> node) => OnNodeAttached(document, node, GetReferenceData(document));

    public void NodeDetached(TDocument document, IDocumentNode<TDocument> node) => OnNodeDetached(document, node, GetReferenceData(document));

    /// <summary>
    /// Overriding this changes the reference data that every hook sees, for example a fixed filter
    /// instead of the one for the document's epoch.
    /// </summary>
    protected virtual ReferenceDataFilter GetReferenceData(TDocument document) => ReferenceDataCache.GetFiltered(document.ReferenceDataEpoch);

    protected virtual void OnInitializeCore(TDocument document, ReferenceDataFilter referenceData)
    {
    }

    protected virtual void OnPropertyChangeCore(TDocument document, ReferenceDataFilter referenceData, DocumentPropertyChangedEventArgs change)
    {
    }

    protected virtual void OnCollectionChangeCore(TDocument document, ReferenceDataFilter referenceData, DocumentCollectionChangedEventArgs change)
    {
    }

    protected virtual void OnNodeAttached(TDocument document, IDocumentNode<TDocument> node, ReferenceDataFilter referenceData)
    {
    }

    protected virtual void OnNodeDetached(TDocument document, IDocumentNode<TDocument> node, ReferenceDataFilter referenceData)
    {
    }
}
