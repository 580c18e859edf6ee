/*
 * Runs ApplyRule on nodes of type TChild in three cases: over all of them when the rules
 * initialize, on each newly attached one, and on a node whose watched property changes. The
 * property names given to the constructor decide which changes count, and a change that names no
 * property counts for all of them.
 */
using ECrash.Core.Models.ReferenceData;

namespace ECrash.Core.Models.Document.BusinessRules;

/// <summary>
/// A business rule of the nodes of one type: applied to each such node once over the document, when one is attached,
/// and when a property that it watches changes on one.
/// </summary>
public abstract class DocumentChildBusinessRuleBase<TDocument, TChild> : DocumentBusinessRuleBase<TDocument>
    where TDocument : DocumentRoot<TDocument>
    where TChild : IDocumentNode<TDocument>
{
    private readonly string[] _properties;

    protected DocumentChildBusinessRuleBase(IReferenceDataCache referenceDataCache, params string[] properties)
        : base(referenceDataCache)
    {
        _properties = properties;
    }

    protected override void OnInitializeCore(TDocument document, ReferenceDataFilter referenceData)
    {
        // The nodes are copied to a list first, so ApplyRule can attach or detach nodes without
        // breaking the enumeration.
        foreach (var child in document.EnumerateNodes().OfType<TChild>().ToList())
        {
            ApplyRule(child, referenceData);
        }
    }

    protected override void OnPropertyChangeCore(TDocument document, ReferenceDataFilter referenceData, DocumentPropertyChangedEventArgs change)
    {
        if (ShouldApplyRule(change, out var child))
        {
            ApplyRule(child, referenceData);
        }
    }

    protected override void OnNodeAttached(TDocument document, IDocumentNode<TDocument> node, ReferenceDataFilter referenceData)
    {
        if (node is TChild child)
        {
            ApplyRule(child, referenceData);
        }
    }

    /// <summary>
    /// With no watched properties no change passes, because IsForAny over an empty list is false.
    /// </summary>
    protected virtual bool ShouldApplyRule(DocumentPropertyChangedEventArgs change, out TChild child)
    {
        if (change.Source is TChild source && change.IsForAny(_properties))
        {
            child = source;
            return true;
        }

        child = default!;
        return false;
    }

    protected abstract void ApplyRule(TChild model, ReferenceDataFilter referenceData);
}
