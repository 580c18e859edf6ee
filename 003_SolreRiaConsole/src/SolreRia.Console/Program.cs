/*
 * Sets up the console tool. Main fills a Windsor container through ConsoleInstaller and takes a
 * logger from it. It then gives Spectre.Console.Cli's CommandApp a registrar over that container,
 * so commands are resolved through Windsor. Commands sit in refdata, vendor and crashReport
 * branches, and vendor has its own download and diagram sub-branches.
 */
global using SolreRia.Console.Commands;
using Castle.Core.Logging;
using Castle.Windsor;
using SolreRia.Console.Ioc;
using Spectre.Console.Cli;
using Flurl.Http;


namespace SolreRia.Console;

internal class Program
{
    /// <summary>
    /// Shared static container that holds ConsoleInstaller's registrations and is the one the
    /// registrar later resolves from.
    /// </summary>
    public static readonly IWindsorContainer Container = new WindsorContainer();
    private static ILogger _logger = null!;

    private static async Task<int> Main(string[] args)
    {
        Container.Install(new ConsoleInstaller());
        
        // Must come after Install, because the logger factory is a container registration.
        _logger = Container.Resolve<ILoggerFactory>().Create(typeof(Program));

        var app = new CommandApp(new WindsorTypeRegistrar(Container));
        
        app.Configure(config =>
        {
            config.AddBranch("refdata", refdata =>
            {
                refdata.AddCommand<GetReferenceDataCommand>("get");
            });
            
            config.AddBranch("vendor", vendor =>
            {
                vendor.AddCommand<LoginVendorCommand>("login");
                vendor.AddCommand<VendorUploadCrashReportCommand>("upload");
                vendor.AddCommand<VendorValidateCrashReportCommand>("validate");
                vendor.AddBranch("download", download =>
                {
                    download.AddCommand<VendorDownloadCrashReportStatusesCommand>("statuses");
                    download.AddCommand<VendorDownloadCrashReportsCommand>("reports");
                    download.AddCommand<VendorDownloadCrashReportCommand>("report");
                    download.AddCommand<VendorDownloadAttachmentCommand>("attachment");
                    download.AddCommand<VendorDownloadCrashReportPdfCommand>("pdf");
                    download.AddCommand<VendorDownloadFilteredCrashReportDataCommand>("filteredReports");
                });
                
                vendor.AddBranch("diagram", diagram =>
                {
                    diagram.AddCommand<ModernizeDiagramCommand>("modernize");
                });
            });
            
            config.AddBranch("crashReport", crashReport =>
            {
                crashReport.AddCommand<LocalValidateCrashReportCommand>("validate");
            });

            // Branch and command names such as "crashreport" or "FILTEREDREPORTS" therefore match
            // their registered forms.
            config.Settings.CaseSensitivity = CaseSensitivity.None;
        });

        try
        {
            return await app.RunAsync(args);
        }
        catch (FlurlHttpException ex) when(ex.StatusCode is {} statusCode)
        {
            // The HTTP status becomes the exit code, so a 404 response makes the process return
            // 404. A FlurlHttpException with no status code is not caught here.
            _logger.Error($"Operation failed with HTTP status code {ex.StatusCode}", ex);
            return statusCode;
        }
    }
}
