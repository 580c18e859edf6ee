/*
 * Downloads the PDF rendering of a crash report form, then saves it, opens it, or both, depending
 * on which output paths are set. The request URL carries the id, form type and hash as path
 * segments, plus previewMode as a query parameter. reportTimestamp is added only when it is
 * non-zero.
 */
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

        // Four cases. No paths: the PDF goes to a temporary file, which is then opened. Only
        // PdfOutputPath: it is saved there and opened. Both paths: it is saved to PdfOutputPath
        // without opening. Only JsonOutputPath: nothing is written, since that setting is read
        // here only to test whether it is blank.
        if (string.IsNullOrWhiteSpace(settings.JsonOutputPath))
        {
            if (string.IsNullOrWhiteSpace(settings.PdfOutputPath))
            {
                var tempPath = PdfUtilities.GetTempPdfFilePath();
                AnsiConsole.MarkupLine($"[green]Downloading to [/][blue]{tempPath}[/]");
                await using var fileStreamTemp = File.Create(tempPath);
                await reportPdfStream.CopyToAsync(fileStreamTemp);
                // Closed explicitly before OpenPdf, so the file is complete and no longer held
                // open when the viewer reads it; the later dispose has nothing left to do.
                fileStreamTemp.Close();
                PdfUtilities.OpenPdf(tempPath);
            }
            else
            {
                // Path.Combine returns PdfOutputPath unchanged when it is absolute, so only
                // relative paths resolve against the working directory. An existing directory gets
                // a file named from the id and form type: id 42 and form A in directory out give
                // out/42_A.pdf.
                var pdfPath = Path.Combine(Directory.GetCurrentDirectory(), settings.PdfOutputPath);
                if (Directory.Exists(pdfPath))
                {
                    pdfPath = Path.Combine(pdfPath, $"{settings.Id}_{settings.FormType}.pdf");
                }
                await using var fileStream = File.Create(pdfPath);
                AnsiConsole.MarkupLine($"[green]Downloading to [/][blue]{pdfPath}[/]");
                await reportPdfStream.CopyToAsync(fileStream);
                fileStream.Close();
                PdfUtilities.OpenPdf(pdfPath);
            }
        }
        else
        {
            if (!string.IsNullOrWhiteSpace(settings.PdfOutputPath))
            {
                var pdfPath = Path.Combine(Directory.GetCurrentDirectory(), settings.PdfOutputPath);
                if (Directory.Exists(pdfPath))
                {
                    pdfPath = Path.Combine(pdfPath, $"{settings.Id}_{settings.FormType}.pdf");
                }
                await using var fileStream = File.Create(pdfPath);
                AnsiConsole.MarkupLine($"[green]Downloading to [/][blue]{pdfPath}[/]");
                await reportPdfStream.CopyToAsync(fileStream);
            }
        }

        return 0;
    }
}
