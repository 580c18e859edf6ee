/*
 * Collects crash report status changes for an agency in batches and prints them, with the last row
 * version, as one JSON object. Each request sends the current row version in If-None-Match, and
 * the response's ETag supplies the next one. The loop stops at the first empty or null batch.
 */
using Castle.Core.Logging;
using SolreRia.Core.Models.CrashReports;
using SolreRia.Console.Settings;
using Flurl;
using Flurl.Http;
using Humanizer;
using Newtonsoft.Json;
using Spectre.Console.Cli;
using System.Text.RegularExpressions;

namespace SolreRia.Console.Commands;

public class VendorDownloadCrashReportStatusesCommand : VendorCommandBase<VendorDownloadCrashReportStatusesSettings>
{
    public VendorDownloadCrashReportStatusesCommand(ILogger logger) : base(logger)
    {
    }

    protected override async Task<int> ExecuteAsyncCore(CommandContext context, VendorDownloadCrashReportStatusesSettings settings, string token)
    {
        // Sixteen zeros are the start value when no RowVersion is given; the RowVersion printed at
        // the end can be passed back later to continue from where this run stopped.
        var etag = settings.RowVersion ?? "0000000000000000";
        var allStatuses = new List<CrashReportStatus>();

        while (true)
        {
            Logger.Debug($"Downloading crash report statuses for {settings.AgencyId} newer than {etag}...");
            var response = await settings.Url
                .AppendPathSegments("vendor/download/v1/statuses", settings.AgencyId.ToString())
                .WithOAuthBearerToken(token)
                .WithHeader("If-None-Match", $"\"{etag}\"")
                .GetAsync();

            // A missing ETag, or one that doesn't match the pattern, leaves etag unchanged for the
            // next request.
            if (response.Headers.TryGetFirst("ETag", out var etagHeader))
            {
                var match = EtagRegex.Match(etagHeader);
                if (match.Success)
                {
                    etag = match.Groups[1].Value;
                }
            }

            var statuses = await response.GetJsonAsync<List<CrashReportStatus>>();
            if (statuses is null || statuses.Count == 0)
            {
                break;
            }

            Logger.Debug($"Received {"crash report status".ToQuantity(statuses.Count)}; new RowVersion is {etag}.");
            allStatuses.AddRange(statuses);
        }

        using var jsonWriter = new JsonTextWriter(System.Console.Out) { CloseOutput = false };
        await jsonWriter.WriteStartObjectAsync(); // {
        await jsonWriter.WritePropertyNameAsync("RowVersion"); // "RowVersion" :
        await jsonWriter.WriteValueAsync(etag);
        await jsonWriter.WritePropertyNameAsync("Statuses"); // "Statuses" :
        var serializer = JsonSerializer.CreateDefault();
        serializer.Serialize(jsonWriter, allStatuses);
        await jsonWriter.WriteEndObjectAsync(); // }

        return 0;
    }

    /// <summary>
    /// Accepts a strong or weak (W/) quoted ETag whose value is exactly sixteen hex digits, and
    /// captures those digits; W/"0123456789abcdef" yields 0123456789abcdef.
    /// </summary>
    private static readonly Regex EtagRegex = new("^(?:W/)?\\\"([0-9a-fA-F]{16})\\\"");
}
