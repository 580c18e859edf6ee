/*
 * Business rule that stops a document's reference-data lists from mixing a mutually exclusive item
 * with any other item. When the document is initialized, when a node is attached, and when a list
 * is reset, a list holding an exclusive item is cut down to that item. When an item is added or
 * replaced, an added exclusive item removes every other item, while an added non-exclusive item
 * removes any exclusive ones.
 */
using System.Collections;
using System.Collections.Specialized;
using ECrash.Core.Models.ReferenceData;

namespace ECrash.Core.Models.Document.BusinessRules;

public abstract class MutualExclusionBusinessRuleBase<TDocument> : DocumentBusinessRuleBase<TDocument> where TDocument : DocumentRoot<TDocument>
{
    protected MutualExclusionBusinessRuleBase(IReferenceDataCache referenceDataCache)
        : base(referenceDataCache)
    {
    }

    protected override void OnInitializeCore(TDocument document, ReferenceDataFilter referenceData)
    {
        foreach (IDocumentNode<TDocument> node in document.EnumerateNodes())
        {
            // The node must enumerate reference data and also be a non-generic IList, because
            // items can only be removed through the list; other nodes are skipped.
            if (node is IEnumerable<ReferenceDataBase>)
            {
                if (node is IList list)
                {
                    RemoveNonExclusiveItemsIfAnExclusiveItemIsPresent(list);
                }
            }
        }
    }

    protected override void OnCollectionChangeCore(TDocument document, ReferenceDataFilter referenceData, DocumentCollectionChangedEventArgs change)
    {
        // Remove and Move are ignored because they cannot bring an exclusive item together with
        // other items.
        switch (change.Action)
        {
            case NotifyCollectionChangedAction.Reset:
                OnReset(change);
                break;

            case NotifyCollectionChangedAction.Add:
            case NotifyCollectionChangedAction.Replace:
                OnAddOrReplace(change);
                break;
            default:
                return;
        }
    }

    protected override void OnNodeAttached(TDocument document, IDocumentNode<TDocument> node, ReferenceDataFilter referenceData)
    {
        if (node is IEnumerable<ReferenceDataBase>)
        {
            if (node is IList list)
            {
                RemoveNonExclusiveItemsIfAnExclusiveItemIsPresent(list);
            }
        }
    }

    private void OnAddOrReplace(DocumentCollectionChangedEventArgs change)
    {
        // The source is cast to IList, so a change raised by a collection that does not implement
        // IList throws here.
        IList source = (IList)change.Source;

        // when we have added (or replaced) a list item that is mutually exclusive, we remove all the other items
        ReferenceDataBase addedExclusiveItem = change.NewItems.OfType<ReferenceDataBase>().FirstOrDefault(referenceData => referenceData.IsMutuallyExclusive);

        if (addedExclusiveItem != null)
        {
            // The loop runs backwards so that RemoveAt never shifts an index that has not been
            // visited yet. For example, [A, X, B] with X added: B is removed at index 2, X is kept
            // at index 1, and A is removed at index 0, leaving [X].
            for (int i = source.Count - 1; i >= 0; i--)
            {
                if (source[i] != addedExclusiveItem)
                {
                    source.RemoveAt(i);
                }
            }
        }
        else
        {
            // For example, [X, A] where A is non-exclusive and has just been added: the loop
            // removes X and leaves [A].
            for (int i = source.Count - 1; i >= 0; i--)
            {
                if (source[i] is ReferenceDataBase referenceData && referenceData.IsMutuallyExclusive)
                {
                    source.RemoveAt(i);
                }
            }
        }
    }

    private static void OnReset(DocumentCollectionChangedEventArgs change)
    {
        RemoveNonExclusiveItemsIfAnExclusiveItemIsPresent((IList)change.Source);
    }

    /// <summary>
    /// If the list holds several exclusive items, only the first one found is kept. For example,
    /// [A, X, Y] becomes [X].
    /// </summary>
    private static void RemoveNonExclusiveItemsIfAnExclusiveItemIsPresent(IList source)
    {
        // unconditionally remove all other items in cases where
        // a list item in the source collection is mutually exclusive
        ReferenceDataBase exclusiveItem = source.OfType<ReferenceDataBase>().FirstOrDefault(referenceData => referenceData.IsMutuallyExclusive);

        if (exclusiveItem == null)
        {
            return;
        }

        for (int i = source.Count - 1; i >= 0; i--)
        {
            if (source[i] != exclusiveItem)
            {
                source.RemoveAt(i);
            }
        }
    }
}
