/*
 * A Collection<T> that is itself a document node. Each insert, replace, remove and clear attaches
 * or detaches the items that are nodes, then reports the change to the root, which passes it on to
 * the business rules. Node items take this list as their parent, so their Root and ancestor
 * searches go through the list. When the list is not yet under a root, parents are still set but
 * no notification is sent.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Newtonsoft.Json;

namespace ECrash.Core.Models.Document;

/// <summary>
/// Base class of the lists of a document: a node whose changes notify the document.
/// </summary>
public abstract class DocumentCollectionBase<TRoot, TItem> : Collection<TItem>, IDocumentNode<TRoot> where TRoot : DocumentRoot<TRoot>
{
    [JsonIgnore]
    public IDocumentNode<TRoot>? Parent { get; private set; }

    [JsonIgnore]
    public TRoot? Root => Parent?.Root;

    [JsonIgnore]
    public int Index => Parent is IList list ? list.IndexOf(this) : -1;

    public bool TryGetParent<TParent>(out TParent parent) where TParent : class => DocumentNodeAncestors.TryFind(Parent, out parent);

    /// <summary>
    /// Items that are not nodes, or whose parent is now another node, are left out.
    /// </summary>
    public virtual IEnumerable<IDocumentNode<TRoot>> EnumerateChildren() => this.OfType<IDocumentNode<TRoot>>().Where(child => child.Parent == this);

    void IDocumentNode<TRoot>.SetParent(IDocumentNode<TRoot>? parent)
    {
        Parent = parent;
    }

    public void AddRange(IEnumerable<TItem> items)
    {
        foreach (var item in items)
        {
            Add(item);
        }
    }

    protected override void InsertItem(int index, TItem item)
    {
        base.InsertItem(index, item);
        Attach(item);
        Root?.OnCollectionChanged(new DocumentCollectionChangedEventArgs(this, NotifyCollectionChangedAction.Add, new[] { item }));
    }

    protected override void SetItem(int index, TItem item)
    {
        var oldItem = this[index];
        base.SetItem(index, item);
        // The old item is detached and the new one attached after the base replace, so the rules
        // get the detach and attach notifications before the Replace notification.
        Detach(oldItem);
        Attach(item);
        Root?.OnCollectionChanged(new DocumentCollectionChangedEventArgs(this, NotifyCollectionChangedAction.Replace, new[] { item }, new[] { oldItem }));
    }

    protected override void RemoveItem(int index)
    {
        var oldItem = this[index];
        base.RemoveItem(index);
        Detach(oldItem);
        Root?.OnCollectionChanged(new DocumentCollectionChangedEventArgs(this, NotifyCollectionChangedAction.Remove, oldItems: new[] { oldItem }));
    }

    protected override void ClearItems()
    {
        // The items are copied before clearing, so the Reset notification can still list them as
        // old items.
        var oldItems = this.ToArray();
        base.ClearItems();
        foreach (var oldItem in oldItems)
        {
            Detach(oldItem);
        }

        Root?.OnCollectionChanged(new DocumentCollectionChangedEventArgs(this, NotifyCollectionChangedAction.Reset, oldItems: oldItems));
    }

    private void Attach(TItem item)
    {
        if (item is IDocumentNode<TRoot> node)
        {
            node.SetParent(this);
            Root?.OnNodeAttached(node);
        }
    }

    private void Detach(TItem item)
    {
        // An item that another node has since taken as its child keeps that parent and causes no
        // detach notification.
        if (item is IDocumentNode<TRoot> node && node.Parent == this)
        {
            node.SetParent(null);
            Root?.OnNodeDetached(node);
        }
    }
}
