namespace ECrash.Core.Models.Document;

/// <summary>
/// The search of a node's ancestors that the object nodes and the lists of a document share.
/// </summary>
internal static class DocumentNodeAncestors
{
    /// <summary>
    /// Finds the nearest node of the given type, starting with <paramref name="parent" /> and going up.
    /// </summary>
    public static bool TryFind<TRoot, TParent>(IDocumentNode<TRoot>? parent, out TParent found)
        where TRoot : class
        where TParent : class
    {
        for (var node = parent; node != null; node = node.Parent)
        {
            if (node is TParent match)
            {
                found = match;
                return true;
            }
        }

        found = null!;
        return false;
    }
}
