namespace ECrash.Core.Models.Document;

/// <summary>
/// A list of child nodes of a document (vehicles, passengers, ...): each item knows the list as its parent.
/// </summary>
public class DocumentNodeCollection<TRoot, TNode> : DocumentCollectionBase<TRoot, TNode>
    where TRoot : DocumentRoot<TRoot>
    where TNode : IDocumentNode<TRoot>
{
}
