/*
 * Downloads all crash reports for one agency from a vendor endpoint, page by page, and writes each
 * report's diagram and attachments to disk. Each request sends the current row version as an
 * If-None-Match ETag, and the ETag in the response becomes the row version for the next request.
 * The loop ends when a page comes back null or empty. Reports can be filtered by a state case id
 * prefix and laid out under year/month/day folders.
 */
using System.Text.RegularExpressions;
using Castle.Core.Logging;
using SolreRia.Console.Settings;
using SolreRia.Console.Utilities;
using Flurl;
using Flurl.Http;
using Humanizer;
using Newtonsoft.Json;
using Spectre.Console;
using Spectre.Console.Cli;

namespace SolreRia.Console.Commands;

public class VendorDownloadCrashReportsCommand : VendorCommandBase<VendorDownloadCrashReportsSettings>
{
    public VendorDownloadCrashReportsCommand(ILogger logger) : base(logger)
    {
    }

    protected override async Task<int> ExecuteAsyncCore(CommandContext context, VendorDownloadCrashReportsSettings settings,
        string token)
    {
        var serializer = JsonSerializer.CreateDefault();
        // Without a row version, sixteen zeros are sent, the same width the ETag regex accepts.
        var etag = settings.RowVersion ?? "0000000000000000";

        // Reverses the filter, drops the leading zeros, and reverses it back, which strips
        // trailing zeros: "1200" becomes "12". A null filter, or one made only of zeros, gives the
        // empty string, which disables filtering.
        var filter = settings.Filter is not null && new string (settings.Filter.Reverse().ToArray()) is { } filterReversed
            ? new string (filterReversed.SkipWhile (c => c == '0').Reverse().ToArray())
            : string.Empty;

        while (true)
        {
            Logger.Debug($"Downloading crash reports for {settings.AgencyId} newer than {etag}...");
            var response = await settings.Url
                .AppendPathSegments("vendor/download/v1/reports", settings.AgencyId.ToString())
                .WithOAuthBearerToken(token)
                .WithHeader("If-None-Match", '\"' + etag + '\"')
                .GetAsync();

            if (response.Headers.TryGetFirst(HeaderNames.ETag, out var etagHeader))
            {
                // If the header is missing or does not match, etag stays the same and the next
                // request resends the previous value.
                var match = EtagRegex.Match(etagHeader);
                if (match.Success)
                {
                    etag = match.Groups[1].Value;
                }
            }

            var crashReportResults = await response.GetJsonAsync<List<DownloadActiveCrashReportResult>>();
            if (crashReportResults is null || crashReportResults.Count == 0)
            {
                break;
            }

            Logger.Debug(
                $"Received {"crash report result".ToQuantity(crashReportResults.Count)}; new RowVersion is {etag}.");
            
            foreach (var crashReportResult in crashReportResults)
            {
                // A report with no state case id makes the chain null, so the report is not
                // skipped.
                if (filter != string.Empty && 
                    crashReportResult?.CrashReport?.CrashReport?.StateCaseId.ToString() is { } stateCaseId &&
                    !stateCaseId.StartsWith(filter))
                {
                    continue;
                }

                var id = crashReportResult!.CrashReport!.Id.ToString();
                var outputPath = settings.OutputPath ?? id;

                if (settings.KeepDirStructure) {
                    var reportStateCaseId = crashReportResult!.CrashReport!.CrashReport!.StateCaseId;
                    // A nine-character id "123240001" gives characters 3–4, "24", so the year is
                    // "2024". Any other length falls back to the current year.
                    var year = reportStateCaseId.Length == 9 ? $"20{reportStateCaseId.Substring (3, 2)}" : DateTime.Now.Year.ToString();
                    // Takes characters 0–1 of LastModifiedDate as the month and characters 3–4 as
                    // the day.
                    var month = crashReportResult!.LastModifiedDate.Substring (0, 2);
                    var day = crashReportResult!.LastModifiedDate.Substring (3, 2);
                    outputPath = Path.Combine(outputPath, year, month, day);
                }

                // When OutputPath is null, outputPath already begins with id, so id is not
                // appended a second time.
                if (settings.OutputPath is not null)
                {
                    outputPath = Path.Combine(outputPath, id);
                }
                
                // Creating the attachments subfolder also creates outputPath itself, which the
                // diagram file needs.
                Directory.CreateDirectory(Path.Combine(outputPath, "attachments"));

                if (crashReportResult!.Diagram is not null)
                {
                    Logger.Debug($"Downloading diagram {crashReportResult.Diagram.Filename}...");
                    // ResponseHeadersRead returns once the headers arrive, so the body is streamed
                    // to the file rather than buffered first.
                    using var inputStream = await settings.Url
                        .AppendPathSegments("vendor/download/v1/diagram", id, crashReportResult.Diagram.Tag)
                        .WithOAuthBearerToken(token)
                        .GetStreamAsync(completionOption: HttpCompletionOption.ResponseHeadersRead);

                    // Path.GetFileName keeps only the last component of the server-supplied name.
                    await using var outputStream = File.Create(Path.Combine(outputPath, Path.GetFileName(crashReportResult.Diagram.Filename)));
                    await inputStream.CopyToAsync(outputStream);
                }

                foreach (var attachment in crashReportResult.Attachments)
                {
                    Logger.Debug($"Downloading attachment {attachment.Filename}...");
                    using var inputStream = await settings.Url
                        .AppendPathSegments("vendor/download/v1/attachment", id, attachment.Tag)
                        .WithOAuthBearerToken(token)
                        .GetStreamAsync(completionOption: HttpCompletionOption.ResponseHeadersRead);

                    await using var outputStream = File.Create(Path.Combine(outputPath, "attachments", Path.GetFileName(attachment.Filename)));
                    await inputStream.CopyToAsync(outputStream);
                }
            }
        }

        return 0;
    }

    /// <summary>
    /// Captures sixteen hex digits inside quotes and accepts an optional W/ weak-ETag prefix.
    /// </summary>
    private static readonly Regex EtagRegex = new("^(?:W/)?\\\"([0-9a-fA-F]{16})\\\"");
}
