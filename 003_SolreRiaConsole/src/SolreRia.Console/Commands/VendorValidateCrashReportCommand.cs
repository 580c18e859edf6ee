/*
 * Validates a crash report through the API. It loads the report from whatever form the path holds,
 * serializes it again into the ZIP format, and posts that ZIP with the bearer token that the base
 * class passes in. The returned ValidationReport is rendered in the chosen format, and it also
 * decides the exit code.
 */
using System.Net.Http.Headers;
using Castle.Core.Logging;
using ECrash.Core.Models.Document.Serialization;
using ECrash.Core.Models.Validation;
using Flurl;
using Flurl.Http;
using SolreRia.Console.Services.Rendering.Validation;
using SolreRia.Console.Services.Serialization;
using SolreRia.Console.Settings;
using SolreRia.Core.Models.CrashReports;
using Spectre.Console.Cli;

namespace SolreRia.Console.Commands;

/// <summary>
/// <c>vendor validate</c>: has the API validate a crash report (<c>vendor/validate/v1</c>) and renders the validation report;
/// the exit code is 0 for a valid report, else the report's status.
/// </summary>
public class VendorValidateCrashReportCommand : VendorCommandBase<VendorValidateCrashReportSettings>
{
    private readonly ICrashReportSerializer _serializer;
    private readonly IDocumentSerializer<CrashReport> _documentSerializer;
    private readonly IValidationReportRenderer _renderer;

    public VendorValidateCrashReportCommand(
        ICrashReportSerializer serializer,
        IDocumentSerializer<CrashReport> documentSerializer,
        IValidationReportRenderer renderer,
        ILogger logger)
        : base(logger)
    {
        _serializer = serializer;
        _documentSerializer = documentSerializer;
        _renderer = renderer;
    }

    protected override async Task<int> ExecuteAsyncCore(CommandContext context, VendorValidateCrashReportSettings settings, string token)
    {
        Logger.Debug("Loading crash report...");
        // The loader accepts a folder, a ZIP file or a JSON file, so the API always receives the
        // same ZIP format whatever the source was.
        var crashReport = await _serializer.LoadAsync(settings.CrashReportPath);

        await using var zipStream = new MemoryStream();
        await _documentSerializer.SerializeAsync(crashReport, zipStream);
        // Rewinding is needed; without it StreamContent would read from the end of the stream and
        // post an empty body.
        zipStream.Position = 0;

        var content = new StreamContent(zipStream);
        content.Headers.ContentType = new MediaTypeHeaderValue("application/zip");

        Logger.Debug("Validating crash report...");
        // An error status throws FlurlHttpException out of this method, so nothing is rendered in
        // that case.
        var validationReport = await settings.Url
            .AppendPathSegment("vendor/validate/v1", false)
            .WithOAuthBearerToken(token)
            .PostAsync(content)
            .ReceiveJson<ValidationReport>();

        await _renderer.RenderAsync(validationReport, settings.Format);
        // The exit code is 0 whenever IsValid holds, whatever Status is; otherwise it is the
        // numeric value of Status.
        return validationReport.IsValid ? 0 : (int)validationReport.Status;
    }
}
