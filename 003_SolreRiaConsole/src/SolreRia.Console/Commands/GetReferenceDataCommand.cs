/*
 * Runs the command that fetches the reference data. It sends a GET request, with a conditional
 * header when the settings carry an ETag, and treats 304 as a normal answer. The JSON goes to
 * standard output, reformatted, and all status text goes to standard error, so the output can be
 * redirected into a file. Every exception is printed and turned into an exit code.
 */
using System.Net;
using System.Text.RegularExpressions;
using Castle.Core.Logging;
using Flurl;
using Flurl.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SolreRia.Console.Settings;
using SolreRia.Console.Utilities;
using Spectre.Console;
using Spectre.Console.Cli;

namespace SolreRia.Console.Commands;

/// <summary>
/// <c>refdata get</c>: writes the API's reference data as JSON to the standard output (a valid reference data file) and its ETag
/// to the standard error; writes nothing when the API answers that the given ETag still matches.
/// </summary>
public class GetReferenceDataCommand : AsyncCommand<ReferenceDataSettings>
{
    /// <summary>
    /// Accepts an optional W/ prefix and optional quotes around exactly 16 hexadecimal digits, and
    /// captures the digits: W/"00000000000000FF" yields 00000000000000FF.
    /// </summary>
    private static readonly Regex EtagRegex = new("^(?:W/)?\"?([0-9a-fA-F]{16})\"?$");

    private readonly ILogger _logger;

    public GetReferenceDataCommand(ILogger logger)
    {
        _logger = logger;
    }

    public override async Task<int> ExecuteAsync(CommandContext context, ReferenceDataSettings settings)
    {
        try
        {
            // AllowHttpStatus keeps Flurl from throwing on 304, so that Not Modified is handled
            // below as success.
            var request = settings.Url
                .AppendPathSegment("vendor/referenceData/v1", false)
                .AllowHttpStatus(HttpStatusCode.NotModified);

            if (settings.ETag is not null)
            {
                // The ETag is sent quoted, the form that If-None-Match expects.
                request = request.WithHeader("If-None-Match", $"\"{settings.ETag}\"");
            }

            _logger.Debug($"Downloading reference data{(settings.ETag is null ? string.Empty : $" newer than {settings.ETag}")}...");
            using var response = await request.GetAsync();

            // For 304, standard output stays empty and the exit code is 0, so a caller can tell
            // "unchanged" apart from new data by the empty output.
            if (response.StatusCode == (int)HttpStatusCode.NotModified)
            {
                await System.Console.Error.WriteLineAsync($"Reference data unchanged (ETag {settings.ETag}).");
                return 0;
            }

            // The body is parsed before anything is written, so invalid JSON throws into the
            // general catch (exit -1) and leaves standard output empty.
            var referenceData = JToken.Parse(await response.GetStringAsync());
            await System.Console.Out.WriteLineAsync(referenceData.ToString(settings.Indent ? Formatting.Indented : Formatting.None));

            // When the header is missing or does not match the pattern, no ETag line is written,
            // and the exit code is still 0.
            if (response.Headers.TryGetFirst(HeaderNames.ETag, out var etagHeader) && EtagRegex.Match(etagHeader.Trim()) is { Success: true } match)
            {
                await System.Console.Error.WriteLineAsync($"ETag: {match.Groups[1].Value}");
            }

            return 0;
        }
        catch (FlurlHttpException ex)
        {
            AnsiConsole.WriteException(ex);
            // The exit code is the HTTP status, for example 401; it is -1 when no response
            // arrived.
            return ex.StatusCode ?? -1;
        }
        catch (Exception ex)
        {
            AnsiConsole.WriteException(ex);
            return -1;
        }
    }
}
