using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ECrash.Core.Models.ReferenceData;

/// <summary>
/// Base class of every reference data value: a coded value of one type, with its tags and free-form fields,
/// in effect between its effective and expiration dates and versions.
/// </summary>
[JsonObject(MemberSerialization.OptIn)]
public abstract class ReferenceDataBase
{
    public const string UnknownTag = "Unknown";
    public const string NotApplicableTag = "NotApplicable";
    public const string YesTag = "Yes";
    public const string NoTag = "No";
    public const string OtherTag = "Other";
    public const string MutuallyExclusiveTag = "MutuallyExclusive";
    public const string RequiresDescriptionTag = "RequiresDescription";

    /// <summary>
    /// Names of tags, for messages that name them.
    /// </summary>
    public static class TagNames
    {
        public const string No = NoTag;
        public const string VehicleNotAtScene = "VehicleNotAtScene";
    }

    protected ReferenceDataBase(int id, RowVersion version)
    {
        Id = id;
        Version = version;
    }

    [JsonProperty]
    public int Id { get; }

    [JsonProperty]
    public RowVersion Version { get; set; }

    [JsonProperty]
    public string Code { get; set; } = string.Empty;

    [JsonProperty]
    public string Name { get; set; } = string.Empty;

    [JsonProperty]
    public string? Category { get; set; }

    [JsonProperty]
    public double Order { get; set; }

    [JsonProperty]
    public ISet<string> Tags { get; } = new SortedSet<string>(StringComparer.Ordinal);

    [JsonProperty]
    public IDictionary<string, JToken?> Fields { get; } = new SortedDictionary<string, JToken?>(StringComparer.Ordinal);

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public DateTime? EffectiveDate { get; set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public DateTime? ExpirationDate { get; set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public Version? EffectiveVersion { get; set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public Version? ExpirationVersion { get; set; }

    public bool IsUnknown
    {
        get => Tags.Contains(UnknownTag);
        set => SetTagPresence(UnknownTag, value);
    }

    public bool IsNotApplicable
    {
        get => Tags.Contains(NotApplicableTag);
        set => SetTagPresence(NotApplicableTag, value);
    }

    public bool IsYes
    {
        get => Tags.Contains(YesTag);
        set => SetTagPresence(YesTag, value);
    }

    public bool IsNo
    {
        get => Tags.Contains(NoTag);
        set => SetTagPresence(NoTag, value);
    }

    /// <summary>
    /// The value standing for anything the other values do not name.
    /// </summary>
    public bool IsOther
    {
        get => Tags.Contains(OtherTag);
        set => SetTagPresence(OtherTag, value);
    }

    /// <summary>
    /// A mutually exclusive value stands alone in a list of values.
    /// </summary>
    public bool IsMutuallyExclusive
    {
        get => Tags.Contains(MutuallyExclusiveTag);
        set => SetTagPresence(MutuallyExclusiveTag, value);
    }

    /// <summary>
    /// A value that requires a description in the field beside it (such as "Other").
    /// </summary>
    public bool RequiresDescription
    {
        get => Tags.Contains(RequiresDescriptionTag);
        set => SetTagPresence(RequiresDescriptionTag, value);
    }

    /// <summary>
    /// Tells whether this value is in effect on a date (for a document made with a version of the program).
    /// </summary>
    public bool IsInEffect(DateTime date, Version? version = null)
    {
        if (EffectiveDate.HasValue && date < EffectiveDate.Value) return false;
        if (ExpirationDate.HasValue && date >= ExpirationDate.Value) return false;
        if (version != null && EffectiveVersion != null && version < EffectiveVersion) return false;
        if (version != null && ExpirationVersion != null && version >= ExpirationVersion) return false;
        return true;
    }

    public void SetTagPresence(string tag, bool present)
    {
        if (present)
        {
            Tags.Add(tag);
        }
        else
        {
            Tags.Remove(tag);
        }
    }

    public void AddTags(params string[] tags)
    {
        foreach (var tag in tags)
        {
            Tags.Add(tag);
        }
    }

    public void RemoveTags(params string[] tags)
    {
        foreach (var tag in tags)
        {
            Tags.Remove(tag);
        }
    }

    public T GetFieldValue<T>(string key, T defaultValue = default!)
    {
        return Fields.TryGetValue(key, out var token) && token != null && token.Type != JTokenType.Null
            ? token.ToObject<T>()!
            : defaultValue;
    }

    public T GetFieldObject<T>(string key)
    {
        return Fields.TryGetValue(key, out var token) && token != null && token.Type != JTokenType.Null
            ? token.ToObject<T>()!
            : default!;
    }

    public IEnumerable<T> GetFieldValues<T>(string key)
    {
        if (!Fields.TryGetValue(key, out var token) || token == null || token.Type == JTokenType.Null)
        {
            return Array.Empty<T>();
        }

        if (token is not JArray array)
        {
            throw new InvalidOperationException($"Field \"{key}\" of {GetType().Name} {Id} is not a list.");
        }

        return array.Select(item => item.ToObject<T>()!).ToList();
    }

    public override string ToString() => $"{Code} - {Name}";
}
