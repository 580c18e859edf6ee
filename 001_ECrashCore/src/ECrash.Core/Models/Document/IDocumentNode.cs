namespace ECrash.Core.Models.Document;

/// <summary>
/// A node of a document: the root, an object within it, or a list of objects or values.
/// </summary>
public interface IDocumentNode<TRoot> where TRoot : class
{
    /// <summary>
    /// The node that holds this one (a list holds its items); null for the root and for a detached node.
    /// </summary>
    IDocumentNode<TRoot>? Parent { get; }

    /// <summary>
    /// The document this node is in; null while detached.
    /// </summary>
    TRoot? Root { get; }

    /// <summary>
    /// The position of this node in the list that holds it, or -1.
    /// </summary>
    int Index { get; }

    /// <summary>
    /// Finds the nearest ancestor of the given type.
    /// </summary>
    bool TryGetParent<TParent>(out TParent parent) where TParent : class;

    /// <summary>
    /// The nodes directly held by this one.
    /// </summary>
    IEnumerable<IDocumentNode<TRoot>> EnumerateChildren();

    /// <summary>
    /// Attaches this node under a parent (or detaches it with null).
    /// </summary>
    void SetParent(IDocumentNode<TRoot>? parent);
}
