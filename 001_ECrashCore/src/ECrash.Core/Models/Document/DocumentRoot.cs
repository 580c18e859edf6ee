using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

namespace ECrash.Core.Models.Document;

/// <summary>
/// Base class of a document: the root of its nodes, which dispatches their changes to the business rules attached to it.
/// </summary>
public abstract class DocumentRoot<TRoot> : DocumentNode<TRoot> where TRoot : DocumentRoot<TRoot>
{
    private IReadOnlyList<IBusinessRule<TRoot>> _businessRules = Array.Empty<IBusinessRule<TRoot>>();
    private int _suspensions;
    private DateTime? _referenceDataEpoch;

    [JsonIgnore]
    public override TRoot Root => (TRoot)this;

    /// <summary>
    /// The moment whose reference data the document uses (the values in effect then).
    /// </summary>
    public DateTime? ReferenceDataEpoch
    {
        get => _referenceDataEpoch;
        set => SetProperty(ref _referenceDataEpoch, value);
    }

    [JsonIgnore]
    public bool AreNotificationsSuspended => _suspensions > 0;

    /// <summary>
    /// The business rules that run on the document's changes from now on.
    /// </summary>
    public void AttachBusinessRules(IEnumerable<IBusinessRule<TRoot>> businessRules)
    {
        _businessRules = businessRules.ToList();
    }

    /// <summary>
    /// Suspends the change notifications (no business rule runs) until the returned object is disposed.
    /// </summary>
    public IDisposable SuspendNotifications()
    {
        _suspensions++;
        return new Suspension(this);
    }

    /// <summary>
    /// Applies each business rule once over the whole document.
    /// </summary>
    public void ApplyBusinessRulesOnce(IEnumerable<IBusinessRule<TRoot>> businessRules)
    {
        foreach (var rule in businessRules)
        {
            rule.Initialize(Root);
        }
    }

    /// <summary>
    /// Enumerates every node of the document, the root first, depth first.
    /// </summary>
    public IEnumerable<IDocumentNode<TRoot>> EnumerateNodes()
    {
        var stack = new Stack<IDocumentNode<TRoot>>();
        stack.Push(this);

        while (stack.Count > 0)
        {
            var node = stack.Pop();
            yield return node;

            foreach (var child in node.EnumerateChildren().Reverse())
            {
                stack.Push(child);
            }
        }
    }

    /// <summary>
    /// Enumerates the attachments of the document's nodes that match the predicate.
    /// </summary>
    public IEnumerable<IDocumentAttachment> EnumerateAttachments(Func<IDocumentAttachment, bool>? predicate = null)
    {
        return EnumerateNodes().OfType<IDocumentAttachment>().Where(attachment => predicate == null || predicate(attachment));
    }

    /// <summary>
    /// Rebinds every reference data value of the document to the instance of the same type and id in <paramref name="referenceData" />.
    /// </summary>
    public void SynchronizeReferenceData(ReferenceDataList referenceData)
    {
        using (SuspendNotifications())
        {
            foreach (var node in EnumerateNodes().ToList())
            {
                if (node is System.Collections.IList list && node.GetType().GetInterfaces().Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>) && typeof(ReferenceDataBase).IsAssignableFrom(i.GetGenericArguments()[0])))
                {
                    for (var i = 0; i < list.Count; i++)
                    {
                        if (list[i] is ReferenceDataBase value && referenceData.GetById(value.GetType(), value.Id) is { } bound && !ReferenceEquals(bound, value))
                        {
                            list[i] = bound;
                        }
                    }

                    continue;
                }

                foreach (var property in node.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (typeof(ReferenceDataBase).IsAssignableFrom(property.PropertyType) && property.CanWrite && property.GetIndexParameters().Length == 0
                        && property.GetValue(node) is ReferenceDataBase value
                        && referenceData.GetById(value.GetType(), value.Id) is { } bound && !ReferenceEquals(bound, value))
                    {
                        property.SetValue(node, bound);
                    }
                }
            }
        }
    }

    internal void OnPropertyChanged(DocumentPropertyChangedEventArgs change)
    {
        Dispatch(rule => rule.PropertyChanged(Root, change));
    }

    internal void OnCollectionChanged(DocumentCollectionChangedEventArgs change)
    {
        Dispatch(rule => rule.CollectionChanged(Root, change));
    }

    internal void OnNodeAttached(IDocumentNode<TRoot> node)
    {
        Dispatch(rule => rule.NodeAttached(Root, node));
    }

    internal void OnNodeDetached(IDocumentNode<TRoot> node)
    {
        Dispatch(rule => rule.NodeDetached(Root, node));
    }

    private void Dispatch(Action<IBusinessRule<TRoot>> action)
    {
        if (AreNotificationsSuspended)
        {
            return;
        }

        foreach (var rule in _businessRules)
        {
            action(rule);
        }
    }

    private sealed class Suspension : IDisposable
    {
        private DocumentRoot<TRoot>? _root;

        public Suspension(DocumentRoot<TRoot> root)
        {
            _root = root;
        }

        public void Dispose()
        {
            if (_root != null)
            {
                _root._suspensions--;
                _root = null;
            }
        }
    }
}
