using SolreRia.Core.Models.CrashReports;

namespace SolreRia.Core.Diagramming;

/// <summary>
/// Converts a crash report's diagram into an image.
/// </summary>
public interface IDiagramConverter
{
    /// <summary>
    /// Renders the diagram into an image of the given size in pixels.
    /// </summary>
    Task<byte[]> ConvertDiagramToImage(Diagram diagram, int width, int height, CancellationToken cancellationToken = default);
}
