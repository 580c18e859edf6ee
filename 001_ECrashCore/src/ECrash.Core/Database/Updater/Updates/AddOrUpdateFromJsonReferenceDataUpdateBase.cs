using System.Reflection;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ECrash.Core.Database.Updater.Updates;

/// <summary>
/// Base class of an update that adds reference data values, or puts them in place of the values of the same type and id,
/// from JSON files embedded in an assembly. Each file holds the values of one type: a JSON array of them.
/// </summary>
public abstract class AddOrUpdateFromJsonReferenceDataUpdateBase : ReferenceDataDatabaseUpdateBase
{
    /// <summary>
    /// Values are applied in the order LoadUpdatedReferenceData yields them. Where two share a type
    /// and id, the later one is the one left in place.
    /// </summary>
    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        foreach (var value in LoadUpdatedReferenceData())
        {
            referenceData.AddOrReplace(value);
        }
    }

    /// <summary>
    /// The values that the update adds or puts in place.
    /// </summary>
    protected abstract IEnumerable<ReferenceDataBase> LoadUpdatedReferenceData();

    /// <summary>
    /// Loads the values of every embedded resource of an assembly to which <paramref name="getTypeName" /> gives a reference data
    /// type name (resources for which it gives null are left out).
    /// </summary>
    protected IEnumerable<ReferenceDataBase> LoadReferenceDataTypesFromEmbeddedJsonFiles(Assembly assembly, Func<string, string?> getTypeName)
    {
        var values = new List<ReferenceDataBase>();

        // Ordinal name order makes the load order, and so which duplicate wins, independent of how
        // the assembly lists its resources.
        foreach (var resourceName in assembly.GetManifestResourceNames().OrderBy(name => name, StringComparer.Ordinal))
        {
            var typeName = getTypeName(resourceName);
            if (typeName == null)
            {
                continue;
            }

            // A name that maps to no type fails the whole load rather than skipping that file.
            var type = ReferenceDataList.FindType(typeName)
                       ?? throw new InvalidOperationException($"Embedded resource \"{resourceName}\" names no reference data type (\"{typeName}\").");

            using var stream = assembly.GetManifestResourceStream(resourceName)!;
            values.AddRange(ReadValues(stream, type, resourceName));
        }

        return values;
    }

    /// <summary>
    /// Loads the values of one type from the resource <paramref name="name" /> embedded beside <paramref name="type" />
    /// (see <see cref="EmbeddedResourceExtensions.GetEmbeddedResourceStream" />).
    /// </summary>
    protected IEnumerable<T> LoadReferenceDataTypeFromEmbeddedJsonFile<T>(Type type, string name)
        where T : ReferenceDataBase
    {
        using var stream = type.GetEmbeddedResourceStream(name);
        return ReadValues(stream, typeof(T), name).Cast<T>().ToList();
    }

    private static IEnumerable<ReferenceDataBase> ReadValues(Stream stream, Type type, string resourceName)
    {
        using var reader = new JsonTextReader(new StreamReader(stream));
        // The top-level token must be an array. An empty array gives no values.
        if (JToken.ReadFrom(reader) is not JArray array)
        {
            throw new InvalidDataException($"Embedded resource \"{resourceName}\" is not a JSON array of {type.Name} values.");
        }

        // ToList reads every item now, while the reader and stream are still open; a lazy query
        // would run after they are disposed.
        return array.Select(item => (ReferenceDataBase)item.ToObject(type)!).ToList();
    }
}
