/*
 * Writes a document as a ZIP archive and reads it back. Subclasses write and read the JSON parts,
 * and this base class adds each attachment's bytes as an entry named from its hash and file name.
 * On reading, the document is built first, and its attachments then take their bytes from the
 * matching entries. Prepare runs last: it binds the document to the cached reference data, applies
 * every business rule once, and then attaches the rules so they react to later edits. Both
 * directions leave the caller's stream open.
 */
using System.IO.Compression;
using System.Text;
using Castle.Core.Logging;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

namespace ECrash.Core.Models.Document.Serialization;

/// <summary>
/// Base class of the document serializers: the document's parts are JSON entries of a ZIP archive, and each attachment's content
/// is an entry "Attachments/{hash}/{filename}".
/// </summary>
public abstract class DocumentSerializerBase<TDocument> : IDocumentSerializer<TDocument> where TDocument : DocumentRoot<TDocument>
{
    protected const string AttachmentEntryFolder = "Attachments";

    protected DocumentSerializerBase(ILogger logger, IList<IBusinessRule<TDocument>> businessRules, IReferenceDataCache referenceDataCache)
    {
        Logger = logger;
        BusinessRules = businessRules;
        ReferenceDataCache = referenceDataCache;
    }

    protected ILogger Logger { get; }

    protected IList<IBusinessRule<TDocument>> BusinessRules { get; }

    protected IReferenceDataCache ReferenceDataCache { get; }

    public async Task SerializeAsync(TDocument document, Stream stream)
    {
        // leaveOpen keeps the caller's stream open; the archive is finished only when it is
        // disposed at the end of this method.
        using var zipArchive = new ZipArchive(stream, ZipArchiveMode.Create, leaveOpen: true);
        var jsonSerializer = CreateJsonSerializer();

        await SerializeDocumentParts(document, zipArchive, jsonSerializer);

        // Attachments without bytes get no entry, and on reading they are left without Data.
        foreach (var attachment in document.EnumerateAttachments(a => a.Data != null))
        {
            // Hash "ab12" and file "x.pdf" give "Attachments/ab12/x.pdf", the same name
            // DeserializeAsync looks up.
            var entry = zipArchive.CreateEntry(GetAttachmentEntryName(attachment));
            await using var entryStream = entry.Open();
            await entryStream.WriteAsync(attachment.Data!);
        }
    }

    public async Task<TDocument> DeserializeAsync(Stream stream)
    {
        using var zipArchive = new ZipArchive(stream, ZipArchiveMode.Read, leaveOpen: true);
        var jsonSerializer = CreateJsonSerializer();

        var document = await DeserializeDocumentAsync(zipArchive, jsonSerializer);

        foreach (var attachment in document.EnumerateAttachments())
        {
            // A missing entry is not an error: the attachment keeps a null Data and is only
            // logged.
            var entry = zipArchive.GetEntry(GetAttachmentEntryName(attachment));
            if (entry == null)
            {
                Logger.Debug($"Attachment {attachment.Filename} ({attachment.Hash}) is not in the archive.");
                continue;
            }

            await using var entryStream = entry.Open();
            using var memory = new MemoryStream();
            await entryStream.CopyToAsync(memory);
            attachment.Data = memory.ToArray();
        }

        // Runs after the attachments are filled, so the rules see the document's complete content.
        Prepare(document);

        return document;
    }

    /// <summary>
    /// Binds a read document to the cached reference data, applies the business rules once and attaches them for the changes to come.
    /// </summary>
    protected virtual void Prepare(TDocument document)
    {
        var referenceData = ReferenceDataCache.GetAll();
        // With no reference data, the document is returned without synchronizing it or attaching
        // any rules.
        if (referenceData.ReferenceData.Count == 0)
        {
            // a program that holds no reference data yet (the console before it reads a reference data file) only reads the document
            return;
        }

        // The synchronization and the first pass of rules both run inside this suspension scope.
        using (document.SuspendNotifications())
        {
            document.SynchronizeReferenceData(referenceData);
            document.ApplyBusinessRulesOnce(BusinessRules);
        }

        // Attached after the suspension ends, so the rules handle only changes made from now on.
        document.AttachBusinessRules(BusinessRules);
    }

    /// <summary>
    /// The same serializer settings are used for writing and reading.
    /// </summary>
    protected virtual JsonSerializer CreateJsonSerializer() => JsonSerializer.CreateDefault();

    protected abstract Task SerializeDocumentParts(TDocument document, ZipArchive zipArchive, JsonSerializer jsonSerializer);

    protected abstract Task<TDocument> DeserializeDocumentAsync(ZipArchive zipArchive, JsonSerializer jsonSerializer);

    protected async Task SerializeToEntry(ZipArchive zipArchive, string entryName, object? value, JsonSerializer jsonSerializer)
    {
        var entry = zipArchive.CreateEntry(entryName);
        await using var entryStream = entry.Open();
        // UTF8Encoding(false) writes no byte order mark.
        await using var writer = new StreamWriter(entryStream, new UTF8Encoding(false));
        jsonSerializer.Serialize(writer, value);
    }

    protected async Task<TValue> DeserializeFromEntry<TValue>(ZipArchive zipArchive, string entryName, JsonSerializer jsonSerializer)
    {
        // A missing entry fails with InvalidDataException rather than returning a default.
        var entry = zipArchive.GetEntry(entryName) ?? throw new InvalidDataException($"The archive has no entry \"{entryName}\".");
        await using var entryStream = entry.Open();
        using var reader = new StreamReader(entryStream, Encoding.UTF8);
        var text = await reader.ReadToEndAsync();

        // The whole entry is read as text before parsing; a JSON null also fails as an empty
        // entry.
        return jsonSerializer.Deserialize<TValue>(new JsonTextReader(new StringReader(text)))
               ?? throw new InvalidDataException($"The archive's entry \"{entryName}\" is empty.");
    }

    private static string GetAttachmentEntryName(IDocumentAttachment attachment) => $"{AttachmentEntryFolder}/{attachment.Hash}/{attachment.Filename}";
}
