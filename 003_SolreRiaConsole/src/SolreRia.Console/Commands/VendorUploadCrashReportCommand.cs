/*
 * Loads a crash report from a local file, uploads it in create mode through the injected document
 * uploader, and prints the uploader's result as JSON. The token from the base class and the target
 * URL reach the uploader inside a context dictionary. That dictionary also holds a reviewer built
 * from the settings.
 */
using Castle.Core.Logging;
using ECrash.Core;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Document.Upload;
using SolreRia.Console.Services.Serialization;
using SolreRia.Console.Settings;
using SolreRia.Core.Models.CrashReports;
using Newtonsoft.Json;
using Spectre.Console.Cli;

namespace SolreRia.Console.Commands;

public class VendorUploadCrashReportCommand : VendorCommandBase<VendorCrashReportUploadSettings>
{
    private readonly ICrashReportSerializer _serializer;
    private readonly IDocumentUploader<CrashReport, CrashReportStatus> _uploader;

    public VendorUploadCrashReportCommand(
        ICrashReportSerializer serializer,
        ILogger logger,
        IDocumentUploader<CrashReport, CrashReportStatus> uploader)
        : base(logger)
    {
        _serializer = serializer;
        _uploader = uploader;
    }

    protected override async Task<int> ExecuteAsyncCore(CommandContext context, VendorCrashReportUploadSettings settings, string token)
    {
        Logger.Info("Loading crash report...");
        var crashReport = await _serializer.LoadAsync(settings.CrashReportPath);

        Logger.Info("Uploading crash report data...");
        // The reviewer Actor has an empty GUID and an empty string, followed by the reviewing
        // officer's rank, name parts and id from settings.
        var uploadContext = new ContextDictionary
        {
            ["token"] = token,
            ["url"] = settings.Url,
            ["reviewer"] = new Actor(Guid.Empty,
                string.Empty,
                settings.ReviewingOfficerRank,
                settings.ReviewingOfficerFirstName,
                settings.ReviewingOfficerMiddleName,
                settings.ReviewingOfficerLastName,
                settings.ReviewingOfficerNameSuffix,
                settings.ReviewingOfficerId)
        };

        var result = await _uploader.UploadDocumentAsync(crashReport, DocumentUploadMode.Create, uploadContext);

        await System.Console.Out.WriteLineAsync(JsonConvert.SerializeObject(result));

        if (result.Succeeded)
        {
            return 0;
        }

        // A failed result carries its exception instead of throwing it, so the base class's
        // handlers never see it. The exception's HResult becomes the exit code, and a failure
        // without an exception exits with -1.
        if (result.Exception != null)
        {
            return result.Exception.HResult;
        }

        return -1;
    }
}
