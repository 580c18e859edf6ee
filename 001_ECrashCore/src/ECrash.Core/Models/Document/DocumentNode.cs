using System.Collections;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace ECrash.Core.Models.Document;

/// <summary>
/// Base class of the objects of a document: its properties raise the document's change notifications, and the nodes it holds know it as their parent.
/// </summary>
public abstract class DocumentNode<TRoot> : IDocumentNode<TRoot> where TRoot : DocumentRoot<TRoot>
{
    private static readonly ConcurrentDictionary<Type, PropertyInfo[]> NodeProperties = new();

    [JsonIgnore]
    public IDocumentNode<TRoot>? Parent { get; private set; }

    [JsonIgnore]
    public virtual TRoot? Root => Parent?.Root;

    [JsonIgnore]
    public int Index => Parent is IList list ? list.IndexOf(this) : -1;

    public bool TryGetParent<TParent>(out TParent parent) where TParent : class => DocumentNodeAncestors.TryFind(Parent, out parent);

    public virtual IEnumerable<IDocumentNode<TRoot>> EnumerateChildren()
    {
        var properties = NodeProperties.GetOrAdd(GetType(), type => type.GetProperties(BindingFlags.Instance | BindingFlags.Public)
            .Where(p => p.GetIndexParameters().Length == 0 && p.GetMethod != null && p.Name != nameof(Parent) && p.Name != nameof(Root)
                        && (typeof(IDocumentNode<TRoot>).IsAssignableFrom(p.PropertyType) || p.PropertyType.IsInterface || p.PropertyType == typeof(object)))
            .ToArray());

        foreach (var property in properties)
        {
            if (property.GetValue(this) is IDocumentNode<TRoot> child && child.Parent == this)
            {
                yield return child;
            }
        }
    }

    void IDocumentNode<TRoot>.SetParent(IDocumentNode<TRoot>? parent)
    {
        Parent = parent;
    }

    /// <summary>
    /// Attaches a node that this one holds from its creation (such as a list) and returns it.
    /// </summary>
    protected T AttachChild<T>(T node) where T : IDocumentNode<TRoot>
    {
        node.SetParent(this);
        return node;
    }

    /// <summary>
    /// Sets a property's field and, when the value changes, attaches a new child node, detaches the old one and notifies the document.
    /// </summary>
    protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = "")
    {
        if (EqualityComparer<T>.Default.Equals(field, value))
        {
            return false;
        }

        var oldValue = field;
        field = value;

        var root = Root;

        if (oldValue is IDocumentNode<TRoot> oldNode && oldNode.Parent == this)
        {
            oldNode.SetParent(null);
            root?.OnNodeDetached(oldNode);
        }

        if (value is IDocumentNode<TRoot> newNode)
        {
            newNode.SetParent(this);
            root?.OnNodeAttached(newNode);
        }

        root?.OnPropertyChanged(new DocumentPropertyChangedEventArgs(this, propertyName, oldValue, value));

        return true;
    }
}
