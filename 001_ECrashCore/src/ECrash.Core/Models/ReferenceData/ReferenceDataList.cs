using ECrash.Core.Ioc;
using Newtonsoft.Json;

namespace ECrash.Core.Models.ReferenceData;

/// <summary>
/// All values of all types of reference data, by simple type name, with the version of the list and the ids of the
/// database updates applied to it. In JSON: one object, with an array of values per type name beside the reserved
/// keys <see cref="VersionKey" /> and <see cref="AppliedUpdatesKey" />.
/// </summary>
[JsonConverter(typeof(ReferenceDataListJsonConverter))]
public class ReferenceDataList
{
    public const string VersionKey = "$Version";
    public const string AppliedUpdatesKey = "$AppliedUpdates";

    private static readonly Lazy<IReadOnlyDictionary<string, Type[]>> _types = new(FindReferenceDataTypes);

    /// <summary>
    /// The values of each type, by simple type name.
    /// </summary>
    public IDictionary<string, IList<ReferenceDataBase>> ReferenceData { get; } = new SortedDictionary<string, IList<ReferenceDataBase>>(StringComparer.Ordinal);

    /// <summary>
    /// The version of the whole list: the database updater moves it on when it changes the list.
    /// </summary>
    public RowVersion Version { get; set; }

    /// <summary>
    /// The ids of the database updates applied to the list.
    /// </summary>
    public ISet<string> AppliedUpdates { get; } = new SortedSet<string>(StringComparer.Ordinal);

    /// <summary>
    /// Finds the reference data type of a simple type name among the ECrash assemblies' classes (null when there is none).
    /// </summary>
    public static Type? FindType(string typeName)
    {
        if (!_types.Value.TryGetValue(typeName, out var types))
        {
            return null;
        }

        if (types.Length > 1)
        {
            throw new InvalidOperationException($"Reference data type name \"{typeName}\" is ambiguous: {string.Join(", ", types.Select(type => type.FullName))}.");
        }

        return types[0];
    }

    /// <summary>
    /// Adds a value; fails when its type already has a value of its id.
    /// </summary>
    public void Add(ReferenceDataBase value)
    {
        var values = GetOrCreateValues(GetTypeName(value));
        if (IndexOf(values, value.Id) >= 0)
        {
            throw new InvalidOperationException($"{value.GetType().Name} {value.Id} is already in the reference data.");
        }

        values.Add(value);
    }

    /// <summary>
    /// Adds a value unless its type already has a value of its id.
    /// </summary>
    public void AddIfNotPresent(ReferenceDataBase value)
    {
        AddIfNotPresent(GetTypeName(value), value);
    }

    /// <summary>
    /// Adds a value of the named type unless that type already has a value of its id.
    /// </summary>
    public void AddIfNotPresent(string typeName, ReferenceDataBase value)
    {
        CheckTypeName(typeName, value);
        var values = GetOrCreateValues(typeName);
        if (IndexOf(values, value.Id) < 0)
        {
            values.Add(value);
        }
    }

    /// <summary>
    /// Adds a value, or puts it in place of the value of its type and id.
    /// </summary>
    public void AddOrReplace(ReferenceDataBase value)
    {
        AddOrReplace(GetTypeName(value), value);
    }

    /// <summary>
    /// Adds a value of the named type, or puts it in place of the value of that type and its id.
    /// </summary>
    public void AddOrReplace(string typeName, ReferenceDataBase value)
    {
        CheckTypeName(typeName, value);
        var values = GetOrCreateValues(typeName);
        var index = IndexOf(values, value.Id);
        if (index >= 0)
        {
            values[index] = value;
        }
        else
        {
            values.Add(value);
        }
    }

    /// <summary>
    /// Changes the value of a type and id; fails when there is none.
    /// </summary>
    public void Update<T>(int id, Action<T> update)
        where T : ReferenceDataBase
    {
        update(GetById<T>(id));
    }

    /// <summary>
    /// Changes the list's value of the type and id of <paramref name="value" />; fails when there is none.
    /// </summary>
    public void Update<T>(T value, Action<T> update)
        where T : ReferenceDataBase
    {
        ArgumentNullException.ThrowIfNull(value);

        if (GetById(value.GetType(), value.Id) is not T current)
        {
            throw new KeyNotFoundException($"{value.GetType().Name} {value.Id} is not in the reference data.");
        }

        update(current);
    }

    /// <summary>
    /// The value of a type and id; fails when there is none.
    /// </summary>
    public T GetById<T>(int id)
        where T : ReferenceDataBase
    {
        return GetById(typeof(T), id) as T
               ?? throw new KeyNotFoundException($"{typeof(T).Name} {id} is not in the reference data.");
    }

    /// <summary>
    /// The value of a type and id, or null.
    /// </summary>
    public ReferenceDataBase? GetById(Type type, int id)
    {
        if (!ReferenceData.TryGetValue(type.Name, out var values))
        {
            return null;
        }

        var index = IndexOf(values, id);
        return index >= 0 && type.IsInstanceOfType(values[index]) ? values[index] : null;
    }

    /// <summary>
    /// The values of a type (a copy: the list may change while it is read).
    /// </summary>
    public IList<T> GetAllDataOfType<T>()
        where T : ReferenceDataBase
    {
        return ReferenceData.TryGetValue(typeof(T).Name, out var values) ? values.OfType<T>().ToList() : new List<T>();
    }

    private static string GetTypeName(ReferenceDataBase value)
    {
        ArgumentNullException.ThrowIfNull(value);
        return value.GetType().Name;
    }

    private static void CheckTypeName(string typeName, ReferenceDataBase value)
    {
        if (GetTypeName(value) != typeName)
        {
            throw new ArgumentException($"A {value.GetType().Name} cannot be stored as a {typeName}.", nameof(typeName));
        }
    }

    private static int IndexOf(IList<ReferenceDataBase> values, int id)
    {
        for (var i = 0; i < values.Count; i++)
        {
            if (values[i].Id == id)
            {
                return i;
            }
        }

        return -1;
    }

    private IList<ReferenceDataBase> GetOrCreateValues(string typeName)
    {
        if (!ReferenceData.TryGetValue(typeName, out var values))
        {
            values = new List<ReferenceDataBase>();
            ReferenceData.Add(typeName, values);
        }

        return values;
    }

    private static IReadOnlyDictionary<string, Type[]> FindReferenceDataTypes()
    {
        return ECrashTypeLists.Classes
            .Where(type => typeof(ReferenceDataBase).IsAssignableFrom(type))
            .GroupBy(type => type.Name, StringComparer.Ordinal)
            .ToDictionary(group => group.Key, group => group.ToArray(), StringComparer.Ordinal);
    }

    private sealed class ReferenceDataListJsonConverter : JsonConverter<ReferenceDataList>
    {
        public override void WriteJson(JsonWriter writer, ReferenceDataList? value, JsonSerializer serializer)
        {
            if (value == null)
            {
                writer.WriteNull();
                return;
            }

            writer.WriteStartObject();
            writer.WritePropertyName(VersionKey);
            serializer.Serialize(writer, value.Version);
            writer.WritePropertyName(AppliedUpdatesKey);
            serializer.Serialize(writer, value.AppliedUpdates);

            foreach (var (typeName, values) in value.ReferenceData)
            {
                writer.WritePropertyName(typeName);
                writer.WriteStartArray();
                foreach (var item in values)
                {
                    serializer.Serialize(writer, item);
                }

                writer.WriteEndArray();
            }

            writer.WriteEndObject();
        }

        public override ReferenceDataList? ReadJson(JsonReader reader, Type objectType, ReferenceDataList? existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            if (reader.TokenType != JsonToken.StartObject)
            {
                throw new JsonSerializationException($"Reference data must be a JSON object, not {reader.TokenType}.");
            }

            var list = existingValue ?? new ReferenceDataList();

            while (reader.Read() && reader.TokenType != JsonToken.EndObject)
            {
                if (reader.TokenType == JsonToken.Comment)
                {
                    continue;
                }

                var name = (string)reader.Value!;
                reader.Read();

                switch (name)
                {
                    case VersionKey:
                        list.Version = serializer.Deserialize<RowVersion>(reader);
                        break;

                    case AppliedUpdatesKey:
                        foreach (var id in serializer.Deserialize<List<string>>(reader) ?? new List<string>())
                        {
                            list.AppliedUpdates.Add(id);
                        }

                        break;

                    default:
                        ReadValues(reader, serializer, list, name);
                        break;
                }
            }

            return list;
        }

        private static void ReadValues(JsonReader reader, JsonSerializer serializer, ReferenceDataList list, string typeName)
        {
            var type = FindType(typeName);
            if (type == null || reader.TokenType == JsonToken.Null)
            {
                // values of a type this program does not know are left out
                reader.Skip();
                return;
            }

            if (reader.TokenType != JsonToken.StartArray)
            {
                throw new JsonSerializationException($"The reference data of {typeName} must be a JSON array, not {reader.TokenType}.");
            }

            var values = list.GetOrCreateValues(typeName);
            while (reader.Read() && reader.TokenType != JsonToken.EndArray)
            {
                if (reader.TokenType == JsonToken.Comment)
                {
                    continue;
                }

                values.Add((ReferenceDataBase)serializer.Deserialize(reader, type)!);
            }
        }
    }
}
