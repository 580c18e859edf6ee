using System.Collections.Concurrent;
using ECrash.Core.Ioc;
using ECrash.Core.Models.Document;

namespace ECrash.Core.Models.Metadata;

/// <summary>
/// Describes a node of any type with the metadata provider of its type (or of its nearest base type that has one), and finds the nodes of a document by id.
/// </summary>
[Singleton]
public class GlobalMetadataProvider
{
    private readonly IReadOnlyDictionary<Type, IMetadataProvider> _providersByType;
    private readonly ConcurrentDictionary<Type, IMetadataProvider?> _providersByNodeType = new();

    public GlobalMetadataProvider(IEnumerable<IMetadataProvider> metadataProviders)
    {
        _providersByType = (metadataProviders ?? throw new ArgumentNullException(nameof(metadataProviders)))
            .GroupBy(provider => provider.TargetType)
            .ToDictionary(group => group.Key, group => group.First());
    }

    /// <summary>
    /// The node's path in code terms from its type's metadata provider, or its type name when no provider describes it.
    /// </summary>
    public string GetCodeDescription(object node)
    {
        ArgumentNullException.ThrowIfNull(node);
        return GetProvider(node.GetType())?.GetCodeDescription(node) ?? node.GetType().Name;
    }

    /// <summary>
    /// The node's title in a report's headers from its type's metadata provider, or its type name when no provider describes it.
    /// </summary>
    public string GetHeaderDescription(object node)
    {
        ArgumentNullException.ThrowIfNull(node);
        return GetProvider(node.GetType())?.GetHeaderDescription(node) ?? node.GetType().Name;
    }

    /// <summary>
    /// Adds every node of the document that has a node id (a public <c>NodeId</c> property of type <see cref="Guid" /> that is set) to the map, by that id.
    /// </summary>
    public void BuildNodeMap<TRoot>(IDocumentNode<TRoot> root, IDictionary<Guid, IDocumentNode<TRoot>> nodeMap)
        where TRoot : class
    {
        ArgumentNullException.ThrowIfNull(root);
        ArgumentNullException.ThrowIfNull(nodeMap);

        var stack = new Stack<IDocumentNode<TRoot>>();
        stack.Push(root);

        while (stack.Count > 0)
        {
            var node = stack.Pop();
            if (GetNodeId(node) is Guid nodeId && nodeId != Guid.Empty)
            {
                nodeMap[nodeId] = node;
            }

            foreach (var child in node.EnumerateChildren())
            {
                stack.Push(child);
            }
        }
    }

    private static Guid? GetNodeId(object node)
    {
        return node.GetType().GetProperty("NodeId", BindingFlags.Instance | BindingFlags.Public)?.GetValue(node) as Guid?;
    }

    private IMetadataProvider? GetProvider(Type nodeType)
    {
        return _providersByNodeType.GetOrAdd(nodeType, type =>
        {
            for (var current = type; current != null; current = current.BaseType)
            {
                if (_providersByType.TryGetValue(current, out var provider))
                {
                    return provider;
                }
            }

            return type.GetInterfaces().Select(i => _providersByType.GetValueOrDefault(i)).FirstOrDefault(provider => provider != null);
        });
    }
}
