/*
 * Loads a CrashReport from a path, choosing the reader by what the path holds. A folder is packed
 * into an in-memory ZIP, and a file is sniffed for the ZIP signature; both of these go through the
 * document serializer. Any other file is read as JSON. The JSON may be the bare report object or
 * an object that wraps it under "CrashReport".
 */
using System.IO.Compression;
using Castle.Core.Logging;
using ECrash.Core.Models.Document.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SolreRia.Core.Models.CrashReports;

namespace SolreRia.Console.Services.Serialization;

/// <summary>
/// Loads crash reports from folders, ZIP/LACR files (through the crash report's document serializer) and JSON files.
/// </summary>
public class CrashReportFileSerializer : ICrashReportSerializer
{
    /// <summary>
    /// Name of the wrapping property that LoadJson unwraps.
    /// </summary>
    private const string CrashReportKey = "CrashReport";

    private readonly IDocumentSerializer<CrashReport> _documentSerializer;
    private readonly ILogger _logger;

    public CrashReportFileSerializer(
        IDocumentSerializer<CrashReport> documentSerializer,
        ILogger logger)
    {
        _documentSerializer = documentSerializer;
        _logger = logger;
    }

    public async Task<CrashReport> LoadAsync(string? path)
    {
        // A null, empty or blank path throws before the file system is touched.
        if (string.IsNullOrWhiteSpace(path))
        {
            throw new ArgumentException("No crash report path was given.", nameof(path));
        }

        // Folders are checked first, so a folder is always packed, whatever its name.
        if (Directory.Exists(path))
        {
            _logger.Debug($"Loading crash report folder {path}...");
            await using var zipStream = await ZipFolderAsync(path);
            return await _documentSerializer.DeserializeAsync(zipStream);
        }

        // A path that is neither a folder nor a file ends here.
        if (!File.Exists(path))
        {
            throw new FileNotFoundException($"The crash report path \"{path}\" does not exist.", path);
        }

        await using var fileStream = File.OpenRead(path);
        // Detection looks at the content, not the extension: any file that starts with "PK" is
        // read as an archive, and everything else as JSON.
        if (await IsZipAsync(fileStream))
        {
            _logger.Debug($"Loading crash report archive {path}...");
            return await _documentSerializer.DeserializeAsync(fileStream);
        }

        _logger.Debug($"Loading crash report JSON {path}...");
        using var reader = new StreamReader(fileStream);
        return LoadJson(await reader.ReadToEndAsync(), path);
    }

    private CrashReport LoadJson(string json, string path)
    {
        var token = JToken.Parse(json);
        // If the outer object has no "CrashReport" object, the outer object itself is taken as the
        // report.
        if (token is JObject wrapper && wrapper[CrashReportKey] is JObject crashReportObject)
        {
            token = crashReportObject;
        }

        // Top-level arrays and scalars are rejected here.
        if (token is not JObject)
        {
            throw new InvalidDataException($"The file \"{path}\" holds no crash report JSON object.");
        }

        // the report is only read: the commands bind it to reference data (crashReport validate) or the API does
        return token.ToObject<CrashReport>(JsonSerializer.CreateDefault())
               ?? throw new InvalidDataException($"The file \"{path}\" holds no crash report.");
    }

    /// <summary>
    /// Writes the folder's files into an in-memory ZIP archive, under their paths relative to the folder.
    /// </summary>
    private static async Task<MemoryStream> ZipFolderAsync(string folder)
    {
        // The caller owns this stream and disposes it.
        var memory = new MemoryStream();

        // leaveOpen keeps the stream usable after the archive is disposed. Disposing writes the
        // ZIP's central directory, so the archive must be closed before the stream is rewound,
        // which is why the rewind sits after the using block.
        using (var zipArchive = new ZipArchive(memory, ZipArchiveMode.Create, leaveOpen: true))
        {
            foreach (var file in Directory.EnumerateFiles(folder, "*", SearchOption.AllDirectories))
            {
                // Entries are named relative to the folder, with forward slashes:
                // folder/Attachments/a.jpg becomes "Attachments/a.jpg". Subfolders are included,
                // and an empty folder gives an archive with no entries.
                var entryName = Path.GetRelativePath(folder, file).Replace(Path.DirectorySeparatorChar, '/');
                var entry = zipArchive.CreateEntry(entryName);

                await using var entryStream = entry.Open();
                await using var fileStream = File.OpenRead(file);
                await fileStream.CopyToAsync(entryStream);
            }
        }

        memory.Position = 0;
        return memory;
    }

    /// <summary>
    /// Tells whether the stream starts with a ZIP signature ("PK"), and rewinds it.
    /// </summary>
    private static async Task<bool> IsZipAsync(Stream stream)
    {
        var signature = new byte[2];
        // Files shorter than two bytes make read less than 2, which counts as "not ZIP".
        var read = await stream.ReadAsync(signature);
        // The stream is rewound whatever the result, so either reader starts at the first byte.
        stream.Position = 0;

        return read == 2 && signature[0] == (byte)'P' && signature[1] == (byte)'K';
    }
}
