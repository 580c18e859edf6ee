/*
 * Runs the built console as a separate dotnet process against a vendor API process, and checks its
 * exit codes, its output and the files it writes. ConsoleFixture starts the API on a free loopback
 * port, with its data under a new temp folder and one item per page, and waits until reference
 * data answers. It then logs in and uploads the sample once, so every test shares Token and
 * ReportId. xUnit builds one fixture for the whole class, so uploads made by one test stay in the
 * store that later tests read.
 */
using System.Diagnostics;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using ECrash.Core.Models.Validation;
using Newtonsoft.Json.Linq;

namespace SolreRia.Tests.Console;

/// <summary>
/// Starts the stand-in vendor API on a free loopback port with a store of its own, and runs the console as its users do.
/// </summary>
public sealed class ConsoleFixture : IDisposable
{
    public const string AgencyId = "6f2b1c3e-0d4a-4e51-9a27-1b7c3d5e8f90";

    /// <summary>
    /// AppContext.BaseDirectory is, for example, bin/Release/net10.0/, so its parent's name is
    /// "Release". The API and the console are then taken from the same build configuration as the
    /// tests.
    /// </summary>
    private static readonly string Configuration = new DirectoryInfo(AppContext.BaseDirectory).Parent!.Name;
    /// <summary>
    /// Going five levels up from the output folder climbs net10.0, the configuration, bin,
    /// SolreRia.Tests and tests, which gives the repository root.
    /// </summary>
    private static readonly string Root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../.."));

    private readonly Process _api;

    public ConsoleFixture()
    {
        // Also the working directory of every console run, so output written to relative paths
        // lands here.
        WorkFolder = Directory.CreateTempSubdirectory("console-tests").FullName;
        var port = FreePort();
        // The trailing slash lets relative routes be appended directly, as the readiness probe
        // does.
        Api = $"http://127.0.0.1:{port}/api/";

        // The data folder under WorkFolder gives this fixture a fresh store that Dispose deletes.
        // PageSize 1 is what makes the statuses test see one status per page.
        var apiFolder = Path.Combine(Root, "stubs/VendorApi/bin", Configuration, "net10.0");
        _api = Process.Start(new ProcessStartInfo("dotnet")
        {
            ArgumentList = { Path.Combine(apiFolder, "VendorApi.dll"), "--Urls", $"http://127.0.0.1:{port}", "--VendorApi:DataFolder", Path.Combine(WorkFolder, "api"), "--VendorApi:PageSize", "1" },
            WorkingDirectory = apiFolder,
            RedirectStandardOutput = true,
            RedirectStandardError = true
        })!;
        // The empty handlers plus the Begin...ReadLine calls keep the redirected pipes drained, so
        // a chatty API cannot block on a full buffer.
        _api.OutputDataReceived += (_, _) => { };
        _api.ErrorDataReceived += (_, _) => { };
        _api.BeginOutputReadLine();
        _api.BeginErrorReadLine();

        using var client = new HttpClient();
        // Polls every 500 ms. A connection failure surfaces from .Result as an AggregateException
        // and is swallowed while i < 120, about 60 seconds. After that it propagates and the
        // fixture fails.
        for (var i = 0; ; i++)
        {
            try
            {
                if (client.GetAsync(Api + "vendor/referenceData/v1").Result.IsSuccessStatusCode) break;
            }
            catch (AggregateException) when (i < 120)
            {
            }

            Thread.Sleep(500);
        }

        // The login command prints the token on standard output. Trim drops the trailing newline.
        Token = Run("vendor", "login", "-a", Api, "-u", "vendor", "-p", "vendor-password").Output.Trim();
        // This first upload makes revision 1 of the sample. UploadOfAStoredReport... therefore
        // expects revision 2 or later.
        var upload = JObject.Parse(Run("vendor", "upload", Sample, "-a", Api, "-t", Token, "--last-name", "Doe").Output);
        ReportId = (string)upload["Result"]!["Id"]!;
    }

    public string Api { get; }

    public string WorkFolder { get; }

    public string Token { get; }

    public string ReportId { get; }

    public static string Sample => Path.Combine(Root, "samples/CrashReport.lacr");

    /// <summary>
    /// Returns the exit code and both streams as text.
    /// </summary>
    public (int ExitCode, string Output, string Error) Run(params string[] arguments)
    {
        var info = new ProcessStartInfo("dotnet") { WorkingDirectory = WorkFolder, RedirectStandardOutput = true, RedirectStandardError = true };
        info.ArgumentList.Add(Path.Combine(Root, "003_SolreRiaConsole/src/SolreRia.Console/bin", Configuration, "net10.0/SolreRia.Console.dll"));
        foreach (var argument in arguments) info.ArgumentList.Add(argument);

        using var process = Process.Start(info)!;
        // Standard error is read asynchronously while standard output is read to the end, so
        // neither pipe can fill and stall the child. WaitForExit then makes ExitCode available.
        var error = process.StandardError.ReadToEndAsync();
        var output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return (process.ExitCode, output, error.Result);
    }

    /// <summary>
    /// Puts the API address and the fixture's token after the caller's arguments.
    /// </summary>
    public (int ExitCode, string Output, string Error) RunVendor(params string[] arguments) => Run(arguments.Concat(new[] { "-a", Api, "-t", Token }).ToArray());

    private static int FreePort()
    {
        // Port 0 lets the OS pick an unused loopback port. Stopping the listener releases it for
        // the API to bind.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public void Dispose()
    {
        // Kill(true) ends the whole process tree, then the work folder is deleted along with the
        // API's store.
        _api.Kill(true);
        _api.Dispose();
        Directory.Delete(WorkFolder, true);
    }
}

public class ConsoleCommandTests : IClassFixture<ConsoleFixture>
{
    private readonly ConsoleFixture _fixture;

    public ConsoleCommandTests(ConsoleFixture fixture)
    {
        _fixture = fixture;
    }

    private string InWork(string name) => Path.Combine(_fixture.WorkFolder, name);

    [Fact]
    public void RefdataGetPrintsTheDataAndNothingWhenTheETagMatches()
    {
        var (exitCode, output, error) = _fixture.Run("refdata", "get", "-a", _fixture.Api);
        // The ETag is reported on standard error after "ETag: ", which keeps standard output as
        // pure data.
        var etag = error.Split("ETag: ")[1].Trim();

        Assert.Equal(0, exitCode);
        Assert.Contains("\"VehicleManeuver\"", output);
        var unchanged = _fixture.Run("refdata", "get", "-a", _fixture.Api, "--etag", etag);
        // With a matching ETag the command succeeds and prints nothing. An unknown one ("xyz")
        // must give a non-zero exit.
        Assert.Equal((0, ""), (unchanged.ExitCode, unchanged.Output));
        Assert.NotEqual(0, _fixture.Run("refdata", "get", "-a", _fixture.Api, "--etag", "xyz").ExitCode);
    }

    [Fact]
    public void LoginPrintsAToken()
    {
        // "eyJ" is how the base64url encoding of a JWT header beginning with {" starts.
        Assert.StartsWith("eyJ", _fixture.Token);
    }

    [Fact]
    public void UploadOfAStoredReportCompletesItsNextRevision()
    {
        var (exitCode, output, _) = _fixture.RunVendor("vendor", "upload", ConsoleFixture.Sample, "--last-name", "Doe");

        var result = JObject.Parse(output);
        Assert.Equal(0, exitCode);
        Assert.True((bool)result["Succeeded"]!);
        Assert.Equal(_fixture.ReportId, (string)result["Result"]!["Id"]!);
        // The comparison is >= rather than equality because other tests in the class may already
        // have uploaded the sample again.
        Assert.True((int)result["Result"]!["Revision"]! >= 2);
    }

    [Fact]
    public void VendorValidateRendersTheApisReport()
    {
        var (exitCode, output, _) = _fixture.RunVendor("vendor", "validate", ConsoleFixture.Sample, "-f", "Json");

        Assert.Equal(0, exitCode);
        // Text may come before the JSON, so parsing starts at the first '{'.
        Assert.True((bool)JObject.Parse(output[output.IndexOf('{')..])["IsValid"]!);
    }

    [Fact]
    public void DownloadStatusesLoopsOverThePagesUntilAnEmptyOne()
    {
        // the API answers one status a page: the loop goes on until a page is empty, and prints the last RowVersion
        var first = JObject.Parse(_fixture.RunVendor("vendor", "download", "statuses", ConsoleFixture.AgencyId).Output);
        // This upload adds exactly one status newer than first's RowVersion. The second download,
        // paged one item at a time, should therefore return a single status.
        _fixture.RunVendor("vendor", "upload", ConsoleFixture.Sample, "--last-name", "Doe");

        var (exitCode, output, _) = _fixture.RunVendor("vendor", "download", "statuses", ConsoleFixture.AgencyId, "-v", (string)first["RowVersion"]!);

        Assert.Equal(0, exitCode);
        Assert.NotEmpty((JArray)first["Statuses"]!);
        var newer = JObject.Parse(output);
        Assert.Single((JArray)newer["Statuses"]!);
        // RowVersion strings compare ordinally, and the newer one must sort after the older one.
        Assert.True(string.CompareOrdinal((string)newer["RowVersion"]!, (string)first["RowVersion"]!) > 0);
    }

    [Fact]
    public void DownloadReportsWritesEachReportsFiles()
    {
        var folder = InWork("reports");
        Directory.CreateDirectory(folder);

        Assert.Equal(0, _fixture.RunVendor("vendor", "download", "reports", ConsoleFixture.AgencyId, folder).ExitCode);
        Assert.True(File.Exists(Path.Combine(folder, _fixture.ReportId, "diagram1.svg")));
        Assert.True(File.Exists(Path.Combine(folder, _fixture.ReportId, "attachments", "statement.txt")));

        // a second report, of a crash a year before the sample's: the API gives it the state case ID 001250001 (the sample: 001260001)
        var second = InWork("second.lacr");
        File.Copy(ConsoleFixture.Sample, second);
        // The JSON entry is read, edited and written back as a new entry. The date shift, new
        // NodeId and new case number make the API store the copy as a separate report in another
        // year.
        using (var zip = ZipFile.Open(second, ZipArchiveMode.Update))
        {
            var entry = zip.GetEntry("CrashReport.json")!;
            JObject report;
            using (var reader = new StreamReader(entry.Open())) report = JObject.Parse(reader.ReadToEnd().Replace("2026-12-08", "2025-12-08"));
            report["NodeId"] = Guid.NewGuid();
            report["LocalCaseNumber"] = "CASE-002";
            entry.Delete();
            using var writer = new StreamWriter(zip.CreateEntry("CrashReport.json").Open());
            writer.Write(report.ToString());
        }
        var secondId = (string)JObject.Parse(_fixture.RunVendor("vendor", "upload", second, "--last-name", "Doe").Output)["Result"]!["Id"]!;

        // year (from the state case ID) / month / day folders, each report's files in a folder named by its id
        var dated = Directory.CreateDirectory(InWork("dated")).FullName;
        Assert.Equal(0, _fixture.RunVendor("vendor", "download", "reports", ConsoleFixture.AgencyId, dated, "--keep-dir-structure").ExitCode);
        // The top-level folders are the years of both reports, sorted so the order of
        // GetDirectories does not matter.
        Assert.Equal(new[] { "2025", "2026" }, Directory.GetDirectories(dated).Select(Path.GetFileName).Order());
        Assert.Matches($@"^2026/\d\d/\d\d/{_fixture.ReportId}/diagram1\.svg$", Path.GetRelativePath(dated, Directory.GetFiles(Path.Combine(dated, "2026"), "*.svg", SearchOption.AllDirectories).Single()));

        // the reports whose state case ID begins with 00125 (the filter's trailing zeros ignored), each in a folder named by its id
        Assert.Equal(0, _fixture.RunVendor("vendor", "download", "reports", ConsoleFixture.AgencyId, "--filter", "001250000").ExitCode);
        Assert.True(File.Exists(InWork(Path.Combine(secondId, "diagram1.svg"))));
        Assert.False(Directory.Exists(InWork(_fixture.ReportId)));
    }

    [Fact]
    public void DownloadReportPrintsWhatCrashReportValidateTakes()
    {
        var (exitCode, output, _) = _fixture.RunVendor("vendor", "download", "report", _fixture.ReportId);
        var path = InWork("report.json");
        // The downloaded JSON is saved so the offline validator can read it.
        File.WriteAllText(path, output);

        Assert.Equal(0, exitCode);
        Assert.Equal("CASE-001", (string)JObject.Parse(output)["CrashReport"]!["LocalCaseNumber"]!);
        Assert.Equal(0, _fixture.Run("crashReport", "validate", path, path, "-f", "Table").ExitCode);
    }

    [Fact]
    public void DownloadAttachmentWritesIt()
    {
        var hash = "29e945b82f159bfbc37bddda7f3e74f1e7eb0538";

        // Arguments are the report id, the attachment's hash, its file name and the destination
        // path.
        Assert.Equal(0, _fixture.RunVendor("vendor", "download", "attachment", _fixture.ReportId, hash, "statement.txt", InWork("statement.txt")).ExitCode);
        Assert.Equal("witness statement\n", File.ReadAllText(InWork("statement.txt")));
    }

    [Fact]
    public void DownloadPdfWritesTheLucrPdf()
    {
        var folder = Directory.CreateDirectory(InWork("pdf")).FullName;

        Assert.Equal(0, _fixture.RunVendor("vendor", "download", "pdf", _fixture.ReportId, "Lucr", "latest", folder).ExitCode);
        // Only the first four characters are checked, the "%PDF" signature that opens every PDF
        // file.
        Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(folder, $"{_fixture.ReportId}_Lucr.pdf"))[..4]);
    }

    [Fact]
    public void DownloadFilteredReportsPrintsTheFiltersFields()
    {
        var (exitCode, output, _) = _fixture.RunVendor("vendor", "download", "filteredReports", ConsoleFixture.AgencyId, "Summary");

        Assert.Equal(0, exitCode);
        Assert.Contains("\"Parish.Name\"", output);
    }

    [Fact]
    public void ModernizeWritesTheFilteredDiagram()
    {
        var svg = InWork("diagram.svg");
        // One group is marked mapLayer and holds a rect. The other, marked layer, holds a circle.
        // The modernized output must keep the circle and drop the rect.
        File.WriteAllText(svg, "<svg xmlns=\"http://www.w3.org/2000/svg\"><g ttn-agent=\"mapLayer\"><g><rect width=\"9\"/></g></g><g ttn-agent=\"layer\"><circle r=\"5\"/></g></svg>");

        Assert.Equal(0, _fixture.RunVendor("vendor", "diagram", "modernize", svg, InWork("modernized")).ExitCode);
        // Single also asserts that exactly one SVG was written.
        var written = File.ReadAllText(Directory.GetFiles(InWork("modernized"), "*.svg").Single());
        Assert.DoesNotContain("rect", written);
        Assert.Contains("circle", written);
    }

    [Fact]
    public void CrashReportValidateExitsWithTheReportsStatus()
    {
        var referenceData = InWork("referenceData.json");
        // Reference data fetched from the API is saved for the offline validator.
        File.WriteAllText(referenceData, _fixture.Run("refdata", "get", "-a", _fixture.Api).Output);
        var empty = InWork("empty.json");
        File.WriteAllText(empty, "{}");

        var (exitCode, output, _) = _fixture.Run("crashReport", "validate", empty, referenceData, "-f", "Json");

        var status = Enum.Parse<ValidationStatus>((string)JObject.Parse(output[output.IndexOf('{')..])["Status"]!);
        Assert.NotEqual(0, exitCode);
        // An empty object fails validation, and the exit code equals the numeric ValidationStatus
        // named in the JSON output.
        Assert.Equal((int)status, exitCode);
        // The sample archive validates with exit code 0 using the default format.
        Assert.Equal(0, _fixture.Run("crashReport", "validate", ConsoleFixture.Sample, referenceData).ExitCode);
    }

    [Fact]
    public void AnInvalidTokenExitsWithTheApisStatusAndAUsernameWithATokenIsRefused()
    {
        // the exit code is the API's status (401), as far as an exit code holds it (8 bits)
        Assert.Equal(401 & 0xFF, _fixture.Run("vendor", "download", "statuses", ConsoleFixture.AgencyId, "-a", _fixture.Api, "-t", "not-a-token").ExitCode);
        // RunVendor adds -t, so giving -u and -p as well must be rejected with a non-zero exit.
        Assert.NotEqual(0, _fixture.RunVendor("vendor", "download", "statuses", ConsoleFixture.AgencyId, "-u", "vendor", "-p", "vendor-password").ExitCode);
    }
}
