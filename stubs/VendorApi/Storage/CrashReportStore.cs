// Stand-in for the vendor web API: its store of uploaded reports, in a folder named in its settings.
using System.IO.Compression;
using System.Security.Cryptography;
using ECrash.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace VendorApi.Storage;

/// <summary>
/// The uploaded reports: one folder per report (<c>reports/{id}/</c>) holding its metadata (<c>report.json</c>), the ZIP of each
/// revision (<c>revisions/{n}.zip</c>, as the serializer writes it, attachments included) and the content of its
/// diagrams and attachments (<c>files/{tag}</c>); and the store's row version counter (<c>rowVersion.json</c>), moved on at
/// each change. Uploads waiting for attachments are kept in memory only.
/// </summary>
public class CrashReportStore
{
    private const string ReportsFolderName = "reports";
    private const string MetadataFileName = "report.json";
    private const string RowVersionFileName = "rowVersion.json";
    private const string CrashReportEntryName = "CrashReport.json";

    private readonly string _dataFolder;
    private readonly Dictionary<Guid, StoredCrashReport> _reports;
    private readonly Dictionary<Guid, PendingUpload> _pending = new();
    private readonly object _sync = new();
    private RowVersion _rowVersion;

    private CrashReportStore(string dataFolder, Dictionary<Guid, StoredCrashReport> reports, RowVersion rowVersion)
    {
        _dataFolder = dataFolder;
        _reports = reports;
        _rowVersion = rowVersion;
    }

    /// <summary>
    /// Guards the checks and changes of an upload's completion, so that two uploads cannot both take a local case number or a revision.
    /// </summary>
    public SemaphoreSlim CompletionLock { get; } = new(1, 1);

    public static CrashReportStore Open(string dataFolder, ILogger logger)
    {
        var reports = new Dictionary<Guid, StoredCrashReport>();
        var reportsFolder = Path.Combine(dataFolder, ReportsFolderName);

        if (Directory.Exists(reportsFolder))
        {
            foreach (var metadataPath in Directory.EnumerateFiles(reportsFolder, MetadataFileName, SearchOption.AllDirectories))
            {
                var report = JsonConvert.DeserializeObject<StoredCrashReport>(File.ReadAllText(metadataPath))
                             ?? throw new InvalidDataException($"{metadataPath} is empty.");
                reports.Add(report.Id, report);
            }
        }

        var rowVersionPath = Path.Combine(dataFolder, RowVersionFileName);
        var rowVersion = File.Exists(rowVersionPath) ? JsonConvert.DeserializeObject<RowVersion>(File.ReadAllText(rowVersionPath)) : RowVersion.Empty;

        // never behind a report's row version, whatever happened to the counter's file
        foreach (var report in reports.Values.Where(report => report.RowVersion > rowVersion))
        {
            rowVersion = report.RowVersion;
        }

        logger.LogInformation("Store {Folder}: {Count} crash reports, row version {RowVersion}", Path.GetFullPath(dataFolder), reports.Count, rowVersion);
        return new CrashReportStore(dataFolder, reports, rowVersion);
    }

    public StoredCrashReport? Find(Guid id)
    {
        lock (_sync)
        {
            return _reports.GetValueOrDefault(id);
        }
    }

    /// <summary>
    /// The agency's report of that <see cref="StoredCrashReport.NodeId" />, if stored.
    /// </summary>
    public StoredCrashReport? FindByNodeId(Guid agencyId, Guid nodeId)
    {
        lock (_sync)
        {
            return _reports.Values.FirstOrDefault(report => report.AgencyId == agencyId && report.NodeId == nodeId);
        }
    }

    /// <summary>
    /// Another report of the agency with that local case number, if stored.
    /// </summary>
    public StoredCrashReport? FindByLocalCaseNumber(Guid agencyId, string localCaseNumber, Guid exceptId)
    {
        lock (_sync)
        {
            return _reports.Values.FirstOrDefault(report => report.AgencyId == agencyId && report.Id != exceptId
                && string.Equals(report.LocalCaseNumber?.Trim(), localCaseNumber.Trim(), StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>
    /// How many stored reports have a state case ID of that two-digit year (its 4th and 5th characters).
    /// </summary>
    public int CountStateCaseIds(string year)
    {
        lock (_sync)
        {
            return _reports.Values.Count(report => report.StateCaseId?.Length == 9 && report.StateCaseId.Substring(3, 2) == year);
        }
    }

    /// <summary>
    /// The agency's reports changed after a row version, oldest change first, at most <paramref name="count" />.
    /// </summary>
    public IList<StoredCrashReport> GetChangedAfter(Guid agencyId, RowVersion rowVersion, int count)
    {
        lock (_sync)
        {
            return _reports.Values
                .Where(report => report.AgencyId == agencyId && report.RowVersion > rowVersion)
                .OrderBy(report => report.RowVersion)
                .Take(count)
                .ToList();
        }
    }

    /// <summary>
    /// Stores a new revision of a report (new or stored): the revision's ZIP and the files' content by tag; moves the row
    /// version on and gives it to the report.
    /// </summary>
    public void SaveRevision(StoredCrashReport report, byte[] zip, IReadOnlyDictionary<string, byte[]> filesByTag)
    {
        var folder = GetReportFolder(report.Id);

        foreach (var (tag, data) in filesByTag)
        {
            var path = Path.Combine(folder, "files", tag);
            if (!File.Exists(path))
            {
                StoreFiles.WriteAllBytes(path, data);
            }
        }

        StoreFiles.WriteAllBytes(GetRevisionPath(report.Id, report.Revision), zip);
        report.Revisions.Add(new StoredRevision { Revision = report.Revision, Hash = ComputeHash(zip), Timestamp = report.LastModified });

        lock (_sync)
        {
            _rowVersion = _rowVersion.Next();
            report.RowVersion = _rowVersion;
            StoreFiles.WriteAllText(Path.Combine(_dataFolder, RowVersionFileName), JsonConvert.SerializeObject(_rowVersion));
            StoreFiles.WriteAllText(Path.Combine(folder, MetadataFileName), JsonConvert.SerializeObject(report, Formatting.Indented));
            _reports[report.Id] = report;
        }
    }

    /// <summary>
    /// The ZIP of a revision of a report, as stored.
    /// </summary>
    public byte[] ReadRevision(StoredCrashReport report, int revision)
    {
        return File.ReadAllBytes(GetRevisionPath(report.Id, revision));
    }

    /// <summary>
    /// The crash report's JSON of the report's latest revision, as stored.
    /// </summary>
    public JToken ReadCrashReportJson(StoredCrashReport report)
    {
        using var zip = new ZipArchive(new MemoryStream(ReadRevision(report, report.Revision)), ZipArchiveMode.Read);
        var entry = zip.GetEntry(CrashReportEntryName) ?? throw new InvalidDataException($"Revision {report.Revision} of crash report {report.Id} has no {CrashReportEntryName}.");
        using var reader = new StreamReader(entry.Open());
        return JToken.Parse(reader.ReadToEnd());
    }

    /// <summary>
    /// The content of a file of a report.
    /// </summary>
    public byte[] ReadFile(StoredCrashReport report, StoredFile file)
    {
        return File.ReadAllBytes(Path.Combine(GetReportFolder(report.Id), "files", file.Tag));
    }

    public PendingUpload? FindPending(Guid id)
    {
        lock (_sync)
        {
            return _pending.GetValueOrDefault(id);
        }
    }

    public void SetPending(PendingUpload upload)
    {
        lock (_sync)
        {
            _pending[upload.Id] = upload;
        }
    }

    public void RemovePending(Guid id)
    {
        lock (_sync)
        {
            _pending.Remove(id);
        }
    }

    /// <summary>
    /// The SHA-1 of the data, in lowercase hexadecimal.
    /// </summary>
    public static string ComputeHash(byte[] data)
    {
        return Convert.ToHexStringLower(SHA1.HashData(data));
    }

    private string GetReportFolder(Guid id) => Path.Combine(_dataFolder, ReportsFolderName, id.ToString());

    private string GetRevisionPath(Guid id, int revision) => Path.Combine(GetReportFolder(id), "revisions", $"{revision}.zip");
}
