using System.Diagnostics;

namespace SolreRia.Console.Utilities;

/// <summary>
/// Places downloaded PDF files and opens them in the platform's viewer.
/// </summary>
public static class PdfUtilities
{
    /// <summary>
    /// Returns the path of a new PDF file in the temporary folder.
    /// </summary>
    public static string GetTempPdfFilePath()
    {
        return Path.Combine(Path.GetTempPath(), $"{Guid.NewGuid():N}.pdf");
    }

    /// <summary>
    /// Opens a PDF file with the platform's viewer (<c>start</c> on Windows, <c>open</c> on macOS, <c>xdg-open</c> elsewhere);
    /// does nothing where there is none.
    /// </summary>
    public static void OpenPdf(string path)
    {
        var fullPath = Path.GetFullPath(path);

        if (OperatingSystem.IsWindows())
        {
            Process.Start(new ProcessStartInfo(fullPath) { UseShellExecute = true });
            return;
        }

        var opener = FindExecutable(OperatingSystem.IsMacOS() ? "open" : "xdg-open");
        if (opener is null)
        {
            return;
        }

        var startInfo = new ProcessStartInfo(opener)
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true
        };
        startInfo.ArgumentList.Add(fullPath);

        Process.Start(startInfo);
    }

    private static string? FindExecutable(string name)
    {
        var searchPath = Environment.GetEnvironmentVariable("PATH") ?? string.Empty;

        return searchPath
            .Split(Path.PathSeparator, StringSplitOptions.RemoveEmptyEntries)
            .Select(folder => Path.Combine(folder, name))
            .FirstOrDefault(File.Exists);
    }
}
