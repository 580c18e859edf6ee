/*
 * Looks up a manifest resource named by the marking type's namespace and a given name, and returns
 * it as an open stream, a byte array or UTF-8 text. The byte and text readers both go through the
 * stream lookup and dispose of the stream.
 */
using System.Reflection;
using System.Text;

namespace ECrash.Core;

/// <summary>
/// Reads resources embedded beside a type (in its assembly, under its namespace).
/// </summary>
public static class EmbeddedResourceExtensions
{
    public static Stream GetEmbeddedResourceStream(this Type type, string name)
    {
        var resourceName = $"{type.Namespace}.{name}";

        // A missing resource throws FileNotFoundException instead of returning null, so callers
        // need no null check.
        return type.Assembly.GetManifestResourceStream(resourceName)
               ?? throw new FileNotFoundException($"Embedded resource \"{resourceName}\" was not found in {type.Assembly.GetName().Name}.", resourceName);
    }

    public static byte[] GetEmbeddedResourceBytes(this Type type, string name)
    {
        using var stream = type.GetEmbeddedResourceStream(name);
        using var memory = new MemoryStream();
        stream.CopyTo(memory);
        return memory.ToArray();
    }

    public static string GetEmbeddedResourceString(this Type type, string name)
    {
        using var reader = new StreamReader(type.GetEmbeddedResourceStream(name), Encoding.UTF8);
        return reader.ReadToEnd();
    }
}
