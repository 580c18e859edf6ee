// Stand-in for the vendor web API: its diagram path, vendor/diagram/v1/modernize.
using System.IO.Compression;
using System.Xml;
using System.Xml.Linq;
using SolreRia.Core.Diagramming;

namespace VendorApi.Endpoints;

/// <summary>
/// <c>POST vendor/diagram/v1/modernize</c> (body: an SVG diagram, or a ZIP of them): each diagram passed through SolreRia.Core's
/// <see cref="IDiagramFilter" /> components, answered as a ZIP of SVG files.
/// </summary>
public static class DiagramEndpoints
{
    private const string DiagramFileName = "diagram.svg";

    public static void MapDiagramEndpoints(this IEndpointRouteBuilder routes)
    {
        routes.MapPost("vendor/diagram/v1/modernize", async (HttpRequest request, IList<IDiagramFilter> filters) =>
        {
            using var body = new MemoryStream();
            await request.Body.CopyToAsync(body);
            var data = body.ToArray();

            try
            {
                using var output = new MemoryStream();
                using (var outputZip = new ZipArchive(output, ZipArchiveMode.Create, leaveOpen: true))
                {
                    if (IsZip(data))
                    {
                        using var inputZip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read);
                        foreach (var entry in inputZip.Entries.Where(entry => entry.Name.Length > 0))
                        {
                            await using var entryStream = entry.Open();
                            WriteFiltered(outputZip, Path.ChangeExtension(entry.Name, ".svg"), entryStream, filters);
                        }
                    }
                    else
                    {
                        WriteFiltered(outputZip, DiagramFileName, new MemoryStream(data), filters);
                    }
                }

                return Results.File(output.ToArray(), "application/zip", "diagrams.zip");
            }
            catch (Exception ex) when (ex is XmlException or InvalidDataException)
            {
                return Results.Text($"The body is not an SVG diagram or a ZIP of them: {ex.Message}", statusCode: StatusCodes.Status400BadRequest);
            }
        });
    }

    private static void WriteFiltered(ZipArchive zip, string name, Stream svg, IList<IDiagramFilter> filters)
    {
        var diagram = XDocument.Load(svg);
        foreach (var filter in filters)
        {
            filter.FilterDiagram(diagram);
        }

        using var entryStream = zip.CreateEntry(name).Open();
        diagram.Save(entryStream);
    }

    private static bool IsZip(byte[] data) => data.Length >= 4 && data[0] == 'P' && data[1] == 'K' && data[2] == 3 && data[3] == 4;
}
