/*
 * Runs ApplyRule on each TCollection list held by a TChild node: for every such node at
 * initialization, for a node when it is attached, and for a single list when its items change.
 * ShouldApplyRule lets a derived rule skip some lists, and every path checks it before calling
 * ApplyRule.
 */
using ECrash.Core.Models.ReferenceData;

namespace ECrash.Core.Models.Document.BusinessRules;

/// <summary>
/// A business rule of the value lists of one type held by the nodes of one type: applied once over the document,
/// when such a node is attached, and when one of its lists changes.
/// </summary>
public abstract class DocumentValueCollectionBusinessRuleBase<TDocument, TChild, TCollection, TValue> : DocumentBusinessRuleBase<TDocument>
    where TDocument : DocumentRoot<TDocument>
    where TChild : IDocumentNode<TDocument>
    where TCollection : DocumentValueCollection<TDocument, TValue>
{
    protected DocumentValueCollectionBusinessRuleBase(IReferenceDataCache referenceDataCache)
        : base(referenceDataCache)
    {
    }

    protected override void OnInitializeCore(TDocument document, ReferenceDataFilter referenceData)
    {
        foreach (var child in document.EnumerateNodes().OfType<TChild>().ToList())
        {
            ApplyToLists(child, referenceData);
        }
    }

    protected override void OnNodeAttached(TDocument document, IDocumentNode<TDocument> node, ReferenceDataFilter referenceData)
    {
        if (node is TChild child)
        {
            ApplyToLists(child, referenceData);
        }
    }

    protected override void OnCollectionChangeCore(TDocument document, ReferenceDataFilter referenceData, DocumentCollectionChangedEventArgs change)
    {
        // A list change counts only when the list's direct parent is a TChild, so a list nested
        // deeper under one is ignored.
        if (change.Source is TCollection collection && collection.Parent is TChild child && ShouldApplyRule(child, collection))
        {
            ApplyRule(child, collection, referenceData);
        }
    }

    protected virtual bool ShouldApplyRule(TChild model, TCollection collection) => true;

    protected abstract void ApplyRule(TChild model, TCollection collection, ReferenceDataFilter referenceData);

    private void ApplyToLists(TChild child, ReferenceDataFilter referenceData)
    {
        // Only the lists returned by the node's EnumerateChildren are visited. That result is
        // copied first, so ApplyRule may change the node's children while the loop runs.
        foreach (var collection in child.EnumerateChildren().OfType<TCollection>().ToList())
        {
            if (ShouldApplyRule(child, collection))
            {
                ApplyRule(child, collection, referenceData);
            }
        }
    }
}
