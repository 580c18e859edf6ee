// Stand-in for the vendor web API: its reference data, built by SolreRia.Core's updates and kept in its store.
using ECrash.Core;
using ECrash.Core.Database.Updater;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

namespace VendorApi.Storage;

/// <summary>
/// The API's reference data: read from the store's file (empty on the first start), brought up to date by the database
/// updates not yet applied to it, saved back, and handed to the reference data cache that binds uploaded reports.
/// </summary>
public class ReferenceDataStore
{
    public const string FileName = "referenceData.json";

    private ReferenceDataStore(ReferenceDataList referenceData, string json)
    {
        ReferenceData = referenceData;
        Json = json;
    }

    public ReferenceDataList ReferenceData { get; }

    /// <summary>
    /// The reference data's JSON, as served.
    /// </summary>
    public string Json { get; }

    /// <summary>
    /// The version of the reference data, served as its ETag.
    /// </summary>
    public RowVersion Version => ReferenceData.Version;

    /// <summary>
    /// Reads the stored reference data, applies the updates it lacks (each once, in order of id) and saves it; logs what it applied.
    /// </summary>
    public static ReferenceDataStore Open(string dataFolder, DatabaseUpdater updater, IReferenceDataCache cache, ILogger logger)
    {
        var path = Path.Combine(dataFolder, FileName);
        var referenceData = File.Exists(path)
            ? JsonConvert.DeserializeObject<ReferenceDataList>(File.ReadAllText(path)) ?? new ReferenceDataList()
            : new ReferenceDataList();

        var applied = updater.Update(referenceData);
        var json = JsonConvert.SerializeObject(referenceData);

        if (applied.Count > 0 || !File.Exists(path))
        {
            StoreFiles.WriteAllText(path, json);
        }

        if (applied.Count > 0)
        {
            logger.LogInformation("Applied {Count} reference data updates: {Updates}", applied.Count, string.Join(", ", applied));
        }
        else
        {
            logger.LogInformation("No reference data update to apply ({Count} already applied)", referenceData.AppliedUpdates.Count);
        }

        logger.LogInformation("Reference data version {Version}: {Types} types, {Values} values", referenceData.Version,
            referenceData.ReferenceData.Count, referenceData.ReferenceData.Values.Sum(values => values.Count));

        cache.Update(referenceData);
        return new ReferenceDataStore(referenceData, json);
    }
}
