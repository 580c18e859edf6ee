/*
 * Uploads a crash report in two phases. First it posts the report's ZIP, with every attachment's
 * Data stripped, together with the reviewer. While the API answers with a pending result that
 * lists missing attachments, it posts the content of the first one, and each answer drives the
 * next round. The answer's "Type" names the result class to deserialize into. Every failure,
 * thrown or detected, is returned as an unsuccessful DocumentUploadResult, never thrown to the
 * caller.
 */
using System.Net.Http.Headers;
using Castle.Core.Logging;
using ECrash.Core;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Document.Serialization;
using ECrash.Core.Models.Document.Upload;
using Flurl;
using Flurl.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SolreRia.Core.Models.CrashReports;
using SolreRia.Core.Models.CrashReports.Upload;

namespace SolreRia.Console.Services.Upload;

/// <summary>
/// Uploads a crash report to the vendor API (<c>vendor/upload/v1</c>): the report's ZIP without the attachments' content
/// and the reviewer, then the content of each attachment the API asks for.
/// </summary>
/// <remarks>
/// The context holds the API's base "url", the bearer "token" and the "reviewer" (<see cref="Actor" />).
/// </remarks>
public class VendorCrashReportUploader : IDocumentUploader<CrashReport, CrashReportStatus>
{
    /// <summary>
    /// Shared by the first upload and the attachment URLs built under it.
    /// </summary>
    private const string UploadPath = "vendor/upload/v1";

    private readonly IDocumentSerializer<CrashReport> _serializer;
    private readonly ILogger _logger;

    public VendorCrashReportUploader(IDocumentSerializer<CrashReport> serializer, ILogger logger)
    {
        _serializer = serializer;
        _logger = logger;
    }

    public async Task<DocumentUploadResult> UploadDocumentAsync(CrashReport document, DocumentUploadMode mode, ContextDictionary context)
    {
        try
        {
            // A missing "url" or "token", or one that is not a string, throws ArgumentException,
            // which the catch below turns into a failed result.
            var url = GetContextValue<string>(context, "url");
            var token = GetContextValue<string>(context, "token");
            // The reviewer is optional; when absent it is null and is sent as such.
            context.TryGetValue("reviewer", out var reviewer);

            // The stream is disposed when the method returns, after every request that uses it.
            await using var zipStream = await SerializeWithoutAttachmentContentAsync(document);

            _logger.Debug("Sending the crash report...");
            var result = await ReadUploadResultAsync(url
                .AppendPathSegment(UploadPath, false)
                .WithOAuthBearerToken(token)
                .PostMultipartAsync(content => content
                    .AddFile("crashReport", zipStream, "CrashReport.zip", "application/zip")
                    .AddJson("reviewer", reviewer)));

            // The loop ends when an answer is not a pending result or lists no missing
            // attachments. Each round sends only the first missing attachment and relies on the
            // next answer for the rest.
            while (result is PendingCrashReportUploadResult pending && pending.MissingAttachments.Count > 0)
            {
                var missing = pending.MissingAttachments[0];
                // An attachment matches only with the same hash and filename and with content
                // present, since attachments without Data cannot be sent.
                var attachment = document.EnumerateAttachments(a => a.Hash == missing.Hash && (string)a.Filename == missing.Filename && a.Data != null)
                    .FirstOrDefault();

                if (attachment is null)
                {
                    // Stops without throwing and returns the last pending result, so the caller
                    // can see what the API still expects.
                    return new DocumentUploadResult
                    {
                        Succeeded = false,
                        Result = pending,
                        Exception = new InvalidOperationException($"The API asks for attachment {missing.Filename} ({missing.Hash}), whose content the crash report lacks.")
                    };
                }

                _logger.Debug($"Sending attachment {missing.Filename}...");
                // Builds the URL vendor/upload/v1/{Id}/attachment/{Token}/{Hash}/{Filename} from
                // the pending answer.
                result = await ReadUploadResultAsync(url
                    .AppendPathSegment(UploadPath, false)
                    .AppendPathSegments(pending.Id, "attachment", pending.Token, missing.Hash, missing.Filename)
                    .WithOAuthBearerToken(token)
                    .PostAsync(CreateOctetStreamContent(attachment.Data!)));
            }

            // Only a CompletedUploadResult counts as success; a pending result with an empty list
            // is returned as a failure with that result attached.
            return new DocumentUploadResult
            {
                Succeeded = result is CompletedUploadResult,
                Result = result
            };
        }
        catch (Exception ex)
        {
            // HTTP errors, serialization errors and malformed answers all end here, logged and
            // returned.
            _logger.Error("The crash report upload failed.", ex);
            return new DocumentUploadResult { Succeeded = false, Exception = ex };
        }
    }

    /// <summary>
    /// Writes the crash report's ZIP without the attachments' content, which the API asks for one by one.
    /// </summary>
    private async Task<MemoryStream> SerializeWithoutAttachmentContentAsync(CrashReport document)
    {
        var memory = new MemoryStream();
        // ToList captures every attachment's Data before it is cleared. A lazy query run after the
        // clearing would find no attachment with data, and nothing would be restored.
        var attachments = document.EnumerateAttachments(a => a.Data != null).Select(a => (Attachment: a, Data: a.Data)).ToList();

        // The clearing and the restoring both run inside the suspension, which is disposed only
        // after the data are back.
        using (document.SuspendNotifications())
        {
            try
            {
                foreach (var (attachment, _) in attachments)
                {
                    attachment.Data = null;
                }

                await _serializer.SerializeAsync(document, memory);
            }
            finally
            {
                // Runs in finally, so the report's attachments get their content back even when
                // serialization throws.
                foreach (var (attachment, data) in attachments)
                {
                    attachment.Data = data;
                }
            }
        }

        // Rewound so the multipart upload reads the ZIP from the start.
        memory.Position = 0;
        return memory;
    }

    /// <summary>
    /// Reads the API's answer, <c>{"Type": "&lt;class name&gt;", "Result": {...}}</c>, as the upload result class it names.
    /// </summary>
    private static async Task<IUploadResult> ReadUploadResultAsync(Task<IFlurlResponse> responseTask)
    {
        var wrapper = await responseTask.ReceiveJson<JObject>();
        var typeName = wrapper.Value<string>("Type") ?? throw new InvalidDataException("The API's upload answer names no result type.");
        // The type is looked up by its simple name in CompletedUploadResult's namespace and
        // assembly: "Type": "PendingCrashReportUploadResult" is looked up as {that
        // namespace}.PendingCrashReportUploadResult.
        var resultType = typeof(CompletedUploadResult).Assembly.GetType($"{typeof(CompletedUploadResult).Namespace}.{typeName}");

        // Names that resolve to nothing, or to a class that does not implement IUploadResult, are
        // rejected before deserializing.
        if (resultType is null || !typeof(IUploadResult).IsAssignableFrom(resultType))
        {
            throw new InvalidDataException($"The API's upload answer has an unknown result type \"{typeName}\".");
        }

        var result = wrapper["Result"] ?? throw new InvalidDataException("The API's upload answer holds no result.");
        return (IUploadResult)(result.ToObject(resultType, JsonSerializer.CreateDefault())
                               ?? throw new InvalidDataException("The API's upload answer holds an empty result."));
    }

    private static ByteArrayContent CreateOctetStreamContent(byte[] data)
    {
        var content = new ByteArrayContent(data);
        content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
        return content;
    }

    private static T GetContextValue<T>(ContextDictionary context, string key)
    {
        // The value must already have type T: a "url" stored as anything but a string throws.
        return context.TryGetValue(key, out var value) && value is T typed
            ? typed
            : throw new ArgumentException($"The upload context has no \"{key}\" of type {typeof(T).Name}.", nameof(context));
    }
}
