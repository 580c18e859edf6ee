using Castle.Core.Logging;
using SolreRia.Console.Settings;
using SolreRia.Console.Utilities;
using Flurl;
using Flurl.Http;
using Spectre.Console;
using Spectre.Console.Cli;

namespace SolreRia.Console.Commands;

public class VendorDownloadCrashReportPdfCommand : VendorCommandBase<VendorDownloadCrashReportPdfSettings>
{
    public VendorDownloadCrashReportPdfCommand(ILogger logger) : base(logger)
    {
    }

    protected override async Task<int> ExecuteAsyncCore(CommandContext context, VendorDownloadCrashReportPdfSettings settings, string token)
    {
        var reportPdfUrl = settings.Url
            .AppendPathSegment($"vendor/download/v1/reportPdf/{settings.Id}/{settings.FormType}/{settings.Hash}", false).SetQueryParam("previewMode", settings.PreviewMode);

        if (settings.ReportTimestamp != 0)
        {
            reportPdfUrl = reportPdfUrl.SetQueryParam("reportTimestamp", settings.ReportTimestamp);
        }

        using var reportPdfStream = await reportPdfUrl
            .WithOAuthBearerToken(token)
            .GetStreamAsync(completionOption: HttpCompletionOption.ResponseHeadersRead);

        if (string.IsNullOrWhiteSpace(settings.JsonOutputPath))
        {
            if (string.IsNullOrWhiteSpace(settings.PdfOutputPath))
            {
                var to = PdfUtilities.GetTempPdfFilePath();
                AnsiConsole.MarkupLine($"[green]Downloading to [/][blue]{to}[/]");
                await using var fileStreamTemp = File.Create(to);
                await reportPdfStream.CopyToAsync(fileStreamTemp);
                fileStreamTemp.Close();
                PdfUtilities.OpenPdf(to);
            }
            else
            {
                var drivePath = Path.Combine(Directory.GetCurrentDirectory(), settings.PdfOutputPath);
                if (Directory.Exists(drivePath))
                {
                    drivePath = Path.Combine(drivePath, $"{settings.Id}_{settings.FormType}.pdf");
                }
                await using var fileStream = File.Create(drivePath);
                AnsiConsole.MarkupLine($"[green]Downloading to [/][blue]{drivePath}[/]");
                await reportPdfStream.CopyToAsync(fileStream);
                fileStream.Close();
                PdfUtilities.OpenPdf(drivePath);
            }
        }
        else
        {
            if (!string.IsNullOrWhiteSpace(settings.PdfOutputPath))
            {
                var drivePath = Path.Combine(Directory.GetCurrentDirectory(), settings.PdfOutputPath);
                if (Directory.Exists(drivePath))
                {
                    drivePath = Path.Combine(drivePath, $"{settings.Id}_{settings.FormType}.pdf");
                }
                await using var fileStream2 = File.Create(drivePath);
                AnsiConsole.MarkupLine($"[green]Downloading to [/][blue]{drivePath}[/]");
                await reportPdfStream.CopyToAsync(fileStream2);
            }
        }

        return 0;
    }
}
