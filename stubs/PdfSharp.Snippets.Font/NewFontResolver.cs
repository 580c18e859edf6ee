// Stand-in for PDFsharp's NewFontResolver snippet (PdfSharp.Snippets.Font), which PDFsharp 6.2.4 no longer ships:
// resolves the common Windows font families to the free, metric-compatible Liberation fonts installed on the machine
// (Debian's fonts-liberation), and leaves every other family to the next resolver.
using PdfSharp.Fonts;

namespace PdfSharp.Snippets.Font;

public class NewFontResolver : IFontResolver
{
    private static readonly string[] FontFolders =
    {
        "/usr/share/fonts", "/usr/local/share/fonts", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".fonts"),
        Environment.GetFolderPath(Environment.SpecialFolder.Fonts)
    };

    private static readonly Dictionary<string, string> Substitutes = new(StringComparer.OrdinalIgnoreCase)
    {
        ["Arial"] = "LiberationSans",
        ["Helvetica"] = "LiberationSans",
        ["Times New Roman"] = "LiberationSerif",
        ["Courier New"] = "LiberationMono"
    };

    private static readonly Lazy<NewFontResolver> Instance = new(() => new NewFontResolver());

    private readonly Lazy<Dictionary<string, string>> _files = new(FindFontFiles);

    public static NewFontResolver Get() => Instance.Value;

    public FontResolverInfo? ResolveTypeface(string familyName, bool isBold, bool isItalic)
    {
        if (!Substitutes.TryGetValue(familyName, out var baseName))
        {
            return null;
        }

        var style = (isBold, isItalic) switch
        {
            (true, true) => "BoldItalic",
            (true, false) => "Bold",
            (false, true) => "Italic",
            _ => "Regular"
        };

        var faceName = $"{baseName}-{style}";
        return _files.Value.ContainsKey(faceName) ? new FontResolverInfo(faceName) : null;
    }

    public byte[]? GetFont(string faceName)
    {
        return _files.Value.TryGetValue(faceName, out var path) ? File.ReadAllBytes(path) : null;
    }

    private static Dictionary<string, string> FindFontFiles()
    {
        var files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        foreach (var folder in FontFolders.Where(f => !string.IsNullOrEmpty(f) && Directory.Exists(f)))
        {
            foreach (var file in Directory.EnumerateFiles(folder, "*.ttf", SearchOption.AllDirectories))
            {
                files.TryAdd(Path.GetFileNameWithoutExtension(file), file);
            }
        }

        return files;
    }
}
