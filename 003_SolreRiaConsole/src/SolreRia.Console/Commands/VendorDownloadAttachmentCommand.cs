/*
 * Streams one attachment, addressed by crash report id, hash and filename, from the vendor
 * endpoint into a local file.
 */
using Castle.Core.Logging;
using SolreRia.Console.Settings;
using Flurl;
using Flurl.Http;
using Spectre.Console.Cli;

namespace SolreRia.Console.Commands;

public class VendorDownloadAttachmentCommand : VendorCommandBase<VendorDownloadAttachmentSettings>
{
    public VendorDownloadAttachmentCommand(ILogger logger) : base(logger)
    {
    }

    protected override async Task<int> ExecuteAsyncCore(CommandContext context, VendorDownloadAttachmentSettings settings, string token)
    {
        var outputPath = settings.OutputPath;
        // Output path rules: with no path, Filename is written in the working directory; an
        // existing directory gets Filename inside it; any other value is used as the file path
        // itself.
        if (outputPath is null)
        {
            outputPath = settings.Filename;
        }
        else if (Directory.Exists(outputPath))
        {
            outputPath = Path.Combine(outputPath, settings.Filename);
        }

        Logger.Debug($"Downloading attachment {settings.Filename} for crash report {settings.Id}...");

        // ResponseHeadersRead returns as soon as the headers arrive, so the body is copied to disk
        // as it streams instead of being buffered whole in memory.
        await using var inputStream = await settings.Url
            .AppendPathSegments("vendor/download/v1/attachment", settings.Id, settings.Hash, settings.Filename)
            .WithOAuthBearerToken(token)
            .GetStreamAsync(completionOption: HttpCompletionOption.ResponseHeadersRead);

        await using var outputStream = File.Create(outputPath);
        await inputStream.CopyToAsync(outputStream);

        return 0;
    }
}
