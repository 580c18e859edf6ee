/*
 * Fetches one crash report with its reference data, diagram and attachment list, can save the
 * diagram and attachments to disk, and prints a JSON object to standard output. The report
 * endpoint is polled until the report exists or until waiting is turned off. The diagram and
 * attachments are then fetched by their tags from sub-paths of that same URL. Parts saved to disk
 * are removed from the printed JSON, so it carries only their metadata.
 */
using Castle.Core.Logging;
using SolreRia.Console.Models.CrashReports.Download;
using SolreRia.Console.Settings;
using Flurl;
using Flurl.Http;
using Newtonsoft.Json;
using Spectre.Console;
using Spectre.Console.Cli;

namespace SolreRia.Console.Commands;

public class VendorDownloadCrashReportCommand : VendorCommandBase<VendorDownloadCrashReportSettings>
{
    public VendorDownloadCrashReportCommand(ILogger logger) : base(logger)
    {
    }

    protected override async Task<int> ExecuteAsyncCore(CommandContext context, VendorDownloadCrashReportSettings settings, string token)
    {
        var serializer = JsonSerializer.CreateDefault();
        DownloadCrashReportResult? result;

        // Flurl's Url methods change the instance they are called on. Later requests therefore
        // Clone this URL before appending a tag, so it still points at the report for every
        // download.
        var reportUrl = settings.Url.AppendPathSegment($"vendor/download/v1/report/{settings.Id}", false);

        while (true)
        {
            Logger.Debug($"Downloading status of crash report {settings.Id}...");
            
            result = await reportUrl
                .WithOAuthBearerToken(token)
                .GetJsonAsync<DownloadCrashReportResult>();

            // With WaitSeconds above zero the loop retries after each delay until the report
            // exists, however many attempts that takes; at zero or below, a single request decides
            // the outcome.
            if (!result.Exists && settings.WaitSeconds > 0)
            {
                Logger.Debug($"Not found; waiting {settings.WaitSeconds} seconds...");
                await Task.Delay(TimeSpan.FromSeconds(settings.WaitSeconds));
            }
            else
            {
                break;
            }
        }

        // Reached only when WaitSeconds is zero or less and the report is missing; the server's
        // error text is shown and the exit code is 1.
        if (!result.Exists)
        {
            AnsiConsole.MarkupLineInterpolated($"""
                                                    [red]Unable to complete request:[/] [bold]{result.Error}[/]
                                                """);
            return 1;
        }

        // The diagram is saved only when one exists and a diagram output directory was given;
        // GetFileName strips any directory part from the server-supplied name.
        if (result.Diagram is not null && !string.IsNullOrEmpty(settings.DiagramOutputPath))
        {
            Logger.Debug($"Downloading diagram {result.Diagram.Filename}...");
            using var inputStream = await reportUrl.Clone().AppendPathSegment(result.Diagram.Tag, false)
                .WithOAuthBearerToken(token)
                .GetStreamAsync(completionOption: HttpCompletionOption.ResponseHeadersRead);

            await using var outputStream = File.Create(Path.Combine(settings.DiagramOutputPath, Path.GetFileName(result.Diagram.Filename)));
            await inputStream.CopyToAsync(outputStream);
        }

        if (!string.IsNullOrEmpty(settings.AttachmentOutputPath))
        {
            foreach (var attachment in result.Attachments)
            {
                Logger.Debug($"Downloading attachment {attachment.Filename}...");
                using var inputStream = await reportUrl.Clone().AppendPathSegment(attachment.Tag, false)
                    .WithOAuthBearerToken(token)
                    .GetStreamAsync(completionOption: HttpCompletionOption.ResponseHeadersRead);

                await using var outputStream = File.Create(Path.Combine(settings.AttachmentOutputPath, Path.GetFileName(attachment.Filename)));
                await inputStream.CopyToAsync(outputStream);
            }

            // Cleared after saving, so the printed JSON lists an empty Attachments array instead
            // of entries that are now on disk.
            result.Attachments.Clear();
        }

        if (result.Diagram is not null && !string.IsNullOrEmpty(settings.DiagramOutputPath))
        {
            // Drops the diagram's Data from the printed JSON once the diagram has been written to
            // disk, keeping its other fields.
            result.Diagram.Data = null;
        }

        // CloseOutput false leaves the console stream open after the writer is done. The object is
        // written piece by piece, so the top-level properties always appear in this fixed order.
        var jsonWriter = new JsonTextWriter(System.Console.Out) { CloseOutput = false };

        await jsonWriter.WriteStartObjectAsync(); // {
        await jsonWriter.WritePropertyNameAsync("CrashReport"); // "CrashReport" :
        serializer.Serialize(jsonWriter, result.CrashReport); // {...}
        await jsonWriter.WritePropertyNameAsync("ReferenceData"); // "ReferenceData" :
        serializer.Serialize(jsonWriter, result.ReferenceData); // {...}
        await jsonWriter.WritePropertyNameAsync("LastModifiedDate"); // "LastModifiedDate": ...
        await jsonWriter.WriteValueAsync(result.LastModifiedDate); // "..."
        await jsonWriter.WritePropertyNameAsync("LastModifiedTime"); // "LastModifiedTime": ...
        await jsonWriter.WriteValueAsync(result.LastModifiedTime); // "..."
        await jsonWriter.WritePropertyNameAsync("LastModifiedUser"); // "LastModifiedUser": ...
        await jsonWriter.WriteValueAsync(result.LastModifiedUser); // "..."
        await jsonWriter.WritePropertyNameAsync("Diagram"); // "Diagram" :
        serializer.Serialize(jsonWriter, result.Diagram); // {...} or null
        await jsonWriter.WritePropertyNameAsync("Attachments"); // "Attachments" :
        serializer.Serialize(jsonWriter, result.Attachments); // [...] or []
        await jsonWriter.WriteEndObjectAsync(); // }

        return 0;
    }
}
