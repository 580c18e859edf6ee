// Stand-in for the vendor web API (https://crashreports.example/api/): an ASP.NET Core minimal API on 127.0.0.1 that keeps what
// it is sent in a folder and does the real work with SolreRia.Core's services from its Windsor container.
using Castle.Windsor;
using ECrash.Core.Database.Updater;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Document.Serialization;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Validation;
using ECrash.Pdf;
using SolreRia.Core.Diagramming;
using SolreRia.Core.Forms.Lucr;
using SolreRia.Core.Models.CrashReports;
using VendorApi.Authentication;
using VendorApi.Endpoints;
using VendorApi.Ioc;
using VendorApi.Settings;
using VendorApi.Storage;
using VendorApi.Uploads;

namespace VendorApi;

/// <summary>
/// Starts the stand-in vendor API: <c>dotnet run --project stubs/VendorApi</c> (settings in appsettings.json, which command-line
/// arguments such as <c>--Urls http://127.0.0.1:5081 --VendorApi:DataFolder /tmp/data</c> override).
/// </summary>
public class Program
{
    public static async Task Main(string[] args)
    {
        await using var app = CreateApp(args);
        await app.RunAsync();
    }

    /// <summary>
    /// Builds the API: its container, its store (reference data brought up to date) and its paths under <c>/api/</c>.
    /// </summary>
    public static WebApplication CreateApp(string[] args)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
        builder.WebHost.ConfigureKestrel(kestrel => kestrel.Limits.MaxRequestBodySize = 256 * 1024 * 1024);

        var settings = builder.Configuration.GetSection(VendorApiSettings.SectionName).Get<VendorApiSettings>() ?? new VendorApiSettings();
        var container = CreateContainer();

        builder.Services.AddSingleton(settings);
        builder.Services.AddSingleton<TokenService>();
        builder.Services.AddSingleton(container.Resolve<IReferenceDataCache>());
        builder.Services.AddSingleton(container.Resolve<DatabaseUpdater>());
        builder.Services.AddSingleton(container.Resolve<IDocumentSerializer<CrashReport>>());
        builder.Services.AddSingleton<IList<IBusinessRule<CrashReport>>>(container.ResolveAll<IBusinessRule<CrashReport>>().ToList());
        builder.Services.AddSingleton(container.Resolve<IValidator<CrashReport>>());
        builder.Services.AddSingleton(container.Resolve<IPdfExporter<LucrOptions>>());
        builder.Services.AddSingleton<IList<IDiagramFilter>>(container.ResolveAll<IDiagramFilter>().ToList());
        builder.Services.AddSingleton(services => ReferenceDataStore.Open(Path.GetFullPath(settings.DataFolder), services.GetRequiredService<DatabaseUpdater>(),
            services.GetRequiredService<IReferenceDataCache>(), services.GetRequiredService<ILogger<ReferenceDataStore>>()));
        builder.Services.AddSingleton(services => CrashReportStore.Open(Path.GetFullPath(settings.DataFolder), services.GetRequiredService<ILogger<CrashReportStore>>()));
        builder.Services.AddSingleton<CrashReportUploads>();

        var app = builder.Build();
        app.Lifetime.ApplicationStopped.Register(container.Dispose);

        var logger = app.Services.GetRequiredService<ILogger<Program>>();
        logger.LogInformation("SolreRia.Core: {BusinessRules} business rules, {DiagramFilters} diagram filters",
            app.Services.GetRequiredService<IList<IBusinessRule<CrashReport>>>().Count, app.Services.GetRequiredService<IList<IDiagramFilter>>().Count);

        // the reference data is brought up to date before the first request
        app.Services.GetRequiredService<ReferenceDataStore>();
        app.Services.GetRequiredService<CrashReportStore>();

        var api = app.MapGroup("api");
        api.MapTokenEndpoints();

        // the reference data are public: refdata get (ReferenceDataSettings) has no sign-in options
        api.MapReferenceDataEndpoints();

        var vendor = api.MapGroup(string.Empty).AddEndpointFilter<BearerTokenFilter>();
        vendor.MapValidateEndpoints();
        vendor.MapUploadEndpoints();
        vendor.MapDownloadEndpoints();
        vendor.MapDiagramEndpoints();

        return app;
    }

    private static IWindsorContainer CreateContainer()
    {
        // SolreRia.Core loaded before the installer scans the loaded assemblies for components
        _ = typeof(CrashReport).Assembly;

        var container = new WindsorContainer();
        container.Install(new VendorApiInstaller());
        return container;
    }
}
