// Stand-in for the vendor web API: how its store writes files.
namespace VendorApi.Storage;

/// <summary>
/// Writes the store's files whole: first beside the target, then moved over it.
/// </summary>
public static class StoreFiles
{
    public static void WriteAllText(string path, string text)
    {
        WriteAllBytes(path, System.Text.Encoding.UTF8.GetBytes(text));
    }

    public static void WriteAllBytes(string path, byte[] data)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path))!);
        var temporary = path + ".tmp";
        File.WriteAllBytes(temporary, data);
        File.Move(temporary, path, overwrite: true);
    }
}
