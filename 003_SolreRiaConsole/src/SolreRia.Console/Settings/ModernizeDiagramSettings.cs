/*
 * Option set for diagram modernization, whose optional output path falls back to a value computed
 * from the diagram path.
 */
using Spectre.Console.Cli;
using System.ComponentModel;

namespace SolreRia.Console.Settings;

public class ModernizeDiagramSettings: AuthenticationSettings
{
    private string? _outputPath;

    [Description("The path to the diagram file to modernize."),
     CommandArgument(0, "<diagramPath>")]
    public string? DiagramPath { get; set; }

    [Description("The path to the file or folder that will received the modernized diagrams."),
     CommandArgument(1, "[outputPath]")]
    public string? OutputPath
    {
        // A value set explicitly wins. Otherwise the value is computed on every read, so it
        // follows later changes to DiagramPath.
        get => _outputPath is null ? ComputeOutputPathFromDiagramPath() : _outputPath;
        set => _outputPath = value;
    }

    /// <summary>
    /// Gives the full diagram path without its extension. For example, "diagrams/site.xml" read
    /// from working folder /work yields /work/diagrams/site.
    /// </summary>
    private string? ComputeOutputPathFromDiagramPath()
    {
        if (DiagramPath is null)
        {
            return null;
        }

        var fullDiagramPath = Path.GetFullPath(DiagramPath);
        // GetDirectoryName returns null for a root path, and that case throws here.
        var fullDirectoryPath = Path.GetDirectoryName(fullDiagramPath) ?? throw new InvalidOperationException();
        var fileNameBase = Path.GetFileNameWithoutExtension(fullDiagramPath);


        return Path.Combine(fullDirectoryPath, fileNameBase);
    }
}
