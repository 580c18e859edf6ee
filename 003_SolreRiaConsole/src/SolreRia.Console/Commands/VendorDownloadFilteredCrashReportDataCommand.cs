/*
 * Retrieves crash report data for an agency that matches a named filter, and prints the
 * accumulated JSON with the final row version. Paging uses the row-version ETag exchange until an
 * empty batch arrives. Each batch is kept as untyped JTokens, so whatever fields the server
 * returns pass through without a fixed model.
 */
using Castle.Core.Logging;
using SolreRia.Console.Settings;
using Flurl;
using Flurl.Http;
using Humanizer;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Spectre.Console.Cli;
using System.Text.RegularExpressions;

namespace SolreRia.Console.Commands;

public class VendorDownloadFilteredCrashReportDataCommand : VendorCommandBase<VendorDownloadFilteredCrashReportDataSettings>
{
    public VendorDownloadFilteredCrashReportDataCommand(ILogger logger) : base(logger)
    {
    }

    protected override async Task<int> ExecuteAsyncCore(CommandContext context, VendorDownloadFilteredCrashReportDataSettings settings, string token)
    {
        var etag = settings.RowVersion ?? "0000000000000000";
        var allCrashReports = new List<JToken>();

        while (true)
        {
            Logger.Debug($"Downloading filtered crash report data for {settings.AgencyId} using filter {settings.Filter} newer than {etag}...");
            // Settings.Filter forms the last path segment, after the agency id.
            var response = await settings.Url
                .AppendPathSegments("vendor/download/v1/filteredReports", settings.AgencyId.ToString(), settings.Filter)
                .WithOAuthBearerToken(token)
                .WithHeader("If-None-Match", $"\"{etag}\"")
                .GetAsync();

            if (response.Headers.TryGetFirst("ETag", out var etagHeader))
            {
                var match = EtagRegex.Match(etagHeader);
                if (match.Success)
                {
                    etag = match.Groups[1].Value;
                }
            }

            // Each element of the returned array is added as one entry. A null or empty array ends
            // paging, and the etag taken from that final response is the one printed.
            var crashReports = await response.GetJsonAsync<JArray>();
            if (crashReports is null || crashReports.Count == 0)
            {
                break;
            }

            Logger.Debug($"Received {"filtered crash reports".ToQuantity(crashReports.Count)}; new RowVersion is {etag}.");
            allCrashReports.AddRange(crashReports);
        }

        // The console stays open because CloseOutput is false; the output has RowVersion first,
        // then the CrashReports array.
        using var jsonWriter = new JsonTextWriter(System.Console.Out) { CloseOutput = false };
        await jsonWriter.WriteStartObjectAsync(); // {
        await jsonWriter.WritePropertyNameAsync("RowVersion"); // "RowVersion" :
        await jsonWriter.WriteValueAsync(etag);
        await jsonWriter.WritePropertyNameAsync("CrashReports"); // "CrashReports" :
        var serializer = JsonSerializer.CreateDefault();
        serializer.Serialize(jsonWriter, allCrashReports);
        await jsonWriter.WriteEndObjectAsync(); // }

        return 0;
    }

    private static readonly Regex EtagRegex = new("^(?:W/)?\\\"([0-9a-fA-F]{16})\\\"");
}
