using System.Collections.Concurrent;

namespace ECrash.Core.Models.ReferenceData;

/// <summary>
/// The reference data values in effect at one moment (a document's reference data epoch), each type's values in order.
/// </summary>
public class ReferenceDataFilter
{
    private readonly ReferenceDataList _referenceData;
    private readonly DateTime _epoch;
    private readonly ConcurrentDictionary<Type, object> _values = new();

    public ReferenceDataFilter(ReferenceDataList referenceData, DateTime epoch)
    {
        _referenceData = referenceData;
        _epoch = epoch;
    }

    /// <summary>
    /// The values of a type in effect, by <see cref="ReferenceDataBase.Order" /> then id.
    /// </summary>
    public IReadOnlyList<T> Get<T>()
        where T : ReferenceDataBase
    {
        return (IReadOnlyList<T>)_values.GetOrAdd(typeof(T), _ => SelectValues<T>());
    }

    /// <summary>
    /// The value of a type and id in effect, or null.
    /// </summary>
    public T? Get<T>(int id)
        where T : ReferenceDataBase
    {
        return GetFirstOrDefault<T>(value => value.Id == id);
    }

    /// <summary>
    /// The first value of a type in effect that matches; fails when none does.
    /// </summary>
    public T GetFirst<T>(Func<T, bool> predicate)
        where T : ReferenceDataBase
    {
        return GetFirstOrDefault(predicate)
               ?? throw new InvalidOperationException($"No {typeof(T).Name} in effect on {_epoch:yyyy-MM-dd} matches.");
    }

    /// <summary>
    /// The first value of a type in effect that matches, or null.
    /// </summary>
    public T? GetFirstOrDefault<T>(Func<T, bool> predicate)
        where T : ReferenceDataBase
    {
        return Get<T>().FirstOrDefault(predicate);
    }

    /// <summary>
    /// The first value of a type in effect with a code, or null.
    /// </summary>
    public T? GetFirstOrDefault<T>(string code)
        where T : ReferenceDataBase
    {
        return GetFirstOrDefault<T>(value => string.Equals(value.Code, code, StringComparison.Ordinal));
    }

    /// <summary>
    /// The first value of a type in effect with a tag, or null.
    /// </summary>
    public T? GetFirstWithTag<T>(string tag)
        where T : ReferenceDataBase
    {
        return GetFirstOrDefault<T>(value => value.Tags.Contains(tag));
    }

    /// <summary>
    /// The "unknown" value of a type: the one tagged as its default unknown value, else the first tagged unknown (or null).
    /// </summary>
    public T? GetUnknown<T>()
        where T : ReferenceDataBase
    {
        return GetDefaultWithTag<T>(ReferenceDataBase.UnknownTag);
    }

    /// <summary>
    /// The "not applicable" value of a type: the one tagged as its default, else the first tagged not applicable (or null).
    /// </summary>
    public T? GetNotApplicable<T>()
        where T : ReferenceDataBase
    {
        return GetDefaultWithTag<T>(ReferenceDataBase.NotApplicableTag);
    }

    /// <summary>
    /// The "yes" value of a type: the one tagged as its default yes value, else the first tagged yes (or null).
    /// </summary>
    public T? GetYes<T>()
        where T : ReferenceDataBase
    {
        return GetDefaultWithTag<T>(ReferenceDataBase.YesTag);
    }

    /// <summary>
    /// The "no" value of a type: the one tagged as its default no value, else the first tagged no (or null).
    /// </summary>
    public T? GetNo<T>()
        where T : ReferenceDataBase
    {
        return GetDefaultWithTag<T>(ReferenceDataBase.NoTag);
    }

    private T? GetDefaultWithTag<T>(string tag)
        where T : ReferenceDataBase
    {
        return GetFirstWithTag<T>(CommonTags.Default(tag)) ?? GetFirstWithTag<T>(tag);
    }

    private IReadOnlyList<T> SelectValues<T>()
        where T : ReferenceDataBase
    {
        if (!_referenceData.ReferenceData.TryGetValue(typeof(T).Name, out var values))
        {
            return Array.Empty<T>();
        }

        return values.OfType<T>()
            .Where(value => value.IsInEffect(_epoch))
            .OrderBy(value => value.Order)
            .ThenBy(value => value.Id)
            .ToList();
    }
}
