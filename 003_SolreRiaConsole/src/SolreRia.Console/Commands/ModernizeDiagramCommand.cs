/*
 * Sends a diagram file to the modernize endpoint and unpacks the zip archive it returns into the
 * output directory. It runs after the base class has obtained the bearer token. Any SVG files
 * already in the directory are deleted first, but only after the user confirms.
 */
using Castle.Core.Logging;
using SolreRia.Console.Settings;
using Flurl;
using Flurl.Http;
using Flurl.Http.Content;
using System.IO.Compression;
using Spectre.Console;
using Spectre.Console.Cli;

namespace SolreRia.Console.Commands;

public class ModernizeDiagramCommand : VendorCommandBase<ModernizeDiagramSettings>
{
    public ModernizeDiagramCommand(ILogger logger) : base(logger)
    {
    }

    protected override async Task<int> ExecuteAsyncCore(CommandContext context, ModernizeDiagramSettings settings,
        string token)
    {
        Directory.CreateDirectory(settings.OutputPath);

        var extantSvgFiles = Directory.EnumerateFiles(settings.OutputPath, "*.svg").ToList();
        if (extantSvgFiles.Count > 0)
        {
            // The prompt defaults to no; declining leaves the files untouched and exits with 1.
            if (!AnsiConsole.Confirm("The directory already contains one or more SVG files. Delete these and proceed?",
                    false))
            {
                await System.Console.Out.WriteLineAsync("Operation canceled.");
                return 1;
            }

            foreach (var svg in extantSvgFiles)
            {
                File.Delete(svg);
            }
        }

        await using var zipStream = await settings.Url
            .AppendPathSegment("vendor/diagram/v1/modernize", false)
            .WithOAuthBearerToken(token)
            .PostAsync(new FileContent(settings.DiagramPath))
            .ReceiveStream();

        using var zipFile = new ZipArchive(zipStream);
        foreach (var entry in zipFile.Entries)
        {
            await using var entryStream = entry.Open();
            // Entries are written flat into the output directory by file name, so any folder
            // structure inside the archive is dropped and entries with the same name overwrite one
            // another.
            await using var fileStream = File.Create(Path.Combine(settings.OutputPath, Path.GetFileName(entry.Name)));
            await entryStream.CopyToAsync(fileStream);
        }

        return 0;
    }
}
