namespace ECrash.Core.Models.Metadata;

/// <summary>
/// Base class of the metadata providers of a node type; answers the untyped calls with the typed ones.
/// </summary>
public abstract class MetadataProviderBase<T> : IMetadataProvider<T>
{
    public Type TargetType => typeof(T);

    public abstract Version? GetVersion(T target);

    public abstract string GetCodeDescription(T target);

    public abstract string GetHumanReadableDescription(T target);

    public abstract string GetHeaderDescription(T target);

    string IMetadataProvider.GetCodeDescription(object target) => GetCodeDescription((T)target);

    string IMetadataProvider.GetHeaderDescription(object target) => GetHeaderDescription((T)target);
}
