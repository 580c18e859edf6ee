/*
 * Renders a full crash report through the container's PDF exporter. One test checks that the
 * report's reference data epoch picks exactly one revision renderer, then counts the pages of the
 * exported PDF. Another exports a redacted report twice, with and without property owner details,
 * and compares the raw content of its second page. A module initializer points the configuration
 * file at the test assembly's config before any test reads its settings. CreateReport fills a
 * report with enough content for each page kind: a long narrative, an SVG diagram, a PNG photo
 * built with SkiaSharp and a one-page PDF attachment built with PdfSharp.
 */
using System.Runtime.CompilerServices;
using Castle.Windsor;
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using ECrash.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using SkiaSharp;
using SolreRia.Core.Forms.Lucr;
using SolreRia.Core.Forms.Lucr.Rev2022_1;
using SolreRia.Core.Forms.Lucr.Rev2024_1;
using SolreRia.Core.Models.CrashReports;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using SolreRia.Tests.CrashReports;

namespace SolreRia.Tests.Lucr;

/// <summary>
/// Under dotnet test the process is testhost, whose settings file does not exist: the settings are this project's
/// App.config (copied as ECrash.Tests.dll.config), which holds the LUCR revisions.
/// </summary>
internal static class TestSettings
{
    /// <summary>
    /// A module initializer runs when the assembly loads, before any test, so the path is set
    /// before the settings are first read.
    /// </summary>
    [ModuleInitializer]
    internal static void ReadTheTestProjectsAppConfig()
    {
        AppDomain.CurrentDomain.SetData("APP_CONFIG_FILE", typeof(TestSettings).Assembly.Location + ".config");
    }
}

public class LucrPdfTests : IClassFixture<CrashReportContainer>
{
    /// <summary>
    /// A 400 by 300 drawing: a black layer group, two grey bars crossing in the middle, and a red
    /// and a blue rectangle on them.
    /// </summary>
    private const string DiagramSvg =
        "<svg xmlns='http://www.w3.org/2000/svg' width='400' height='300'>" +
        "<g ttn-agent='mapLayer'><g><rect width='400' height='300' fill='black'/></g></g>" +
        "<rect y='125' width='400' height='50' fill='#bbb'/><rect x='175' width='50' height='300' fill='#bbb'/>" +
        "<rect x='90' y='130' width='50' height='22' fill='red'/><rect x='178' y='190' width='22' height='50' fill='blue'/></svg>";

    private readonly IWindsorContainer _container;

    public LucrPdfTests(CrashReportContainer fixture)
    {
        _container = fixture.Container;
    }

    [Fact]
    public async Task AReportRendersWithTheRevisionOfItsDateOnThePagesTheRendererCounts()
    {
        var report = CreateReport(_container.Resolve<IReferenceDataCache>().GetAll());
        var options = new LucrOptions { CrashReport = report, IncludePhotos = true, IncludeAttachments = true };
        var renderers = _container.ResolveAll<IPdfRenderer<LucrOptions>>();

        // Each epoch must select exactly one renderer; Assert.Single fails if none or both accept
        // it.
        report.ReferenceDataEpoch = new DateTime(2022, 6, 1);
        Assert.IsType<LucrPdfRenderer_2022_1>(Assert.Single(renderers, renderer => renderer.CanRender(options)));
        report.ReferenceDataEpoch = new DateTime(2024, 6, 1);
        Assert.IsType<LucrPdfRenderer_2024_1>(Assert.Single(renderers, renderer => renderer.CanRender(options)));

        // The export runs with the 2024 epoch left on the report, and the exporter picks the
        // renderer itself.
        var bytes = await _container.Resolve<IPdfExporter<LucrOptions>>().ExportPdfAsync(options);

        using var pdf = PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Import);
        // summary front and back, description, circumstances and commercial pages of each vehicle, driver and medical pages
        // of the one driver, a passenger page, a non-motorist page (the witness fits on the summary back), the diagram,
        // two narrative pages, a photo page and the attachment's page
        Assert.Equal(2 + 3 * 2 + 2 + 1 + 1 + 1 + 2 + 1 + 1, pdf.PageCount);
    }

    [Fact]
    public async Task ARedactedSummaryLeavesOutThePropertyOwnersDetails()
    {
        var exporter = _container.Resolve<IPdfExporter<LucrOptions>>();

        // Builds the smallest report that has a damaged property, always redacted, so only the
        // owner details differ between the two calls.
        async Task<byte[]> RenderSummaryBackPage(string? ownerDetails)
        {
            var report = new CrashReport { CrashDate = new DateTime(2024, 6, 1) };
            report.DamagedNonVehicularProperty.Add(new NonVehicularProperty { OwnerName = ownerDetails, OwnerPhoneNumber = ownerDetails, OwnerAddressStreet = ownerDetails });
            var bytes = await exporter.ExportPdfAsync(new LucrOptions { CrashReport = report, Redact = true });

            using var pdf = PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Import);
            // Index 1 is the second page, the summary back. Its content streams are concatenated
            // unfiltered, so the comparison sees the drawing commands rather than compressed
            // bytes.
            var contents = pdf.Pages[1].Contents.Elements;
            return Enumerable.Range(0, contents.Count).SelectMany(i => contents.GetDictionary(i)!.Stream.UnfilteredValue).ToArray();
        }

        // redacted, the page is drawn as if the owner's name, phone number and address were not given
        Assert.Equal(await RenderSummaryBackPage(null), await RenderSummaryBackPage("Ed Owner"));
    }

    private static CrashReport CreateReport(ReferenceDataList referenceData)
    {
        var sentences = "Vehicle 1 was northbound on Main Street and Vehicle 2 was turning left from Oak Avenue when they collided "
                        + "in the intersection; the pedestrian waiting at the northeast corner stepped back and was not struck. "
                        + "The witness saw the signal turn yellow.";
        var report = new CrashReport
        {
            LocalCaseNumber = "LC-0042",
            AgencyName = "Solre Parish Sheriff",
            CrashDate = new DateTime(2024, 6, 1),
            CrashTime = new Time(14, 35),
            Narrative = string.Join(Environment.NewLine, Enumerable.Range(1, 20).Select(i => $"{i}. {sentences}"))
        };
        report.Status.CreatorSignature = "A. Officer";

        var vehicle = new Vehicle
        {
            Vin = "1HGCM82633A004352",
            ModelYear = 2019,
            OwnerName = "Ann Lee",
            InitialPointOfContact = referenceData.GetById<VehicleArea>(12),
            Driver = new Driver { FirstName = "Ann", LastName = "Lee", Age = 34, InjuryStatus = referenceData.GetById<InjuryStatus>(3) }
        };
        vehicle.DamagedAreas.Add(referenceData.GetById<VehicleArea>(12));
        vehicle.DamagedAreas.Add(referenceData.GetById<VehicleArea>(1));
        vehicle.Passengers.Add(new Passenger { FirstName = "Bo", LastName = "Lee", Age = 9 });
        report.Vehicles.Add(vehicle);
        // This vehicle has only a VIN and model year, yet the page count still gives it its own
        // three vehicle pages.
        report.Vehicles.Add(new Vehicle { Vin = "2T1BURHE0JC012345", ModelYear = 2018 });
        report.NonMotorists.Add(new NonMotorist { FirstName = "Cy", LastName = "Walker", Age = 61 });
        report.Witnesses.Add(new Witness { FirstName = "Di", LastName = "Seen", PhoneNumber = "555-0100" });

        report.Diagrams.Add(new Diagram { Filename = "diagram.svg", Data = System.Text.Encoding.UTF8.GetBytes(DiagramSvg) });
        // The PNG attachment becomes the photo page and the PDF attachment becomes the attachment
        // page.
        report.Attachments.Add(new Attachment { Filename = "scene.png", Data = CreatePhoto() });
        report.Attachments.Add(new Attachment { Filename = "tow-receipt.pdf", Data = CreateOnePagePdf() });
        return report;
    }

    private static byte[] CreatePhoto()
    {
        // A 320 by 240 image: sky, with a ground band over the bottom 80 pixels (y 160 to 240).
        using var bitmap = new SKBitmap(320, 240);
        using (var canvas = new SKCanvas(bitmap))
        {
            canvas.Clear(SKColors.SkyBlue);
            using var ground = new SKPaint { Color = SKColors.DarkOliveGreen };
            canvas.DrawRect(0, 160, 320, 80, ground);
        }

        using var image = SKImage.FromBitmap(bitmap);
        return image.Encode(SKEncodedImageFormat.Png, 100).ToArray();
    }

    private static byte[] CreateOnePagePdf()
    {
        using var document = new PdfDocument();
        using (var graphics = XGraphics.FromPdfPage(document.AddPage()))
        {
            graphics.DrawString("Tow receipt", new XFont("Arial", 24), XBrushes.Black, 72, 100);
        }

        using var stream = new MemoryStream();
        // The document is saved to memory and returned as bytes, so it can be used as an
        // attachment's data.
        document.Save(stream);
        return stream.ToArray();
    }
}
