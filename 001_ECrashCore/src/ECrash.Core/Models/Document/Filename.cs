/*
 * Holds a bare file name: turning a string into a Filename drops any folder part, and turning it
 * back yields an empty string when no name was set. The JSON and type converters both go through
 * that string conversion, so names read from JSON or from text lose their folders too.
 */
using System.ComponentModel;
using System.Globalization;
using Newtonsoft.Json;

namespace ECrash.Core.Models.Document;

/// <summary>
/// The name of a file (without folders), written in JSON as a string.
/// </summary>
[JsonConverter(typeof(FilenameJsonConverter))]
[TypeConverter(typeof(FilenameTypeConverter))]
public readonly record struct Filename(string Name)
{
    /// <summary>
    /// The extension with its dot (".pdf"), or an empty string.
    /// </summary>
    public string Extension => Path.GetExtension(Name ?? string.Empty);

    /// <summary>
    /// A default Filename has a null Name, so this yields an empty string rather than null.
    /// </summary>
    public static implicit operator string(Filename filename) => filename.Name ?? string.Empty;

    /// <summary>
    /// "docs/report.pdf" becomes "report.pdf"; null becomes an empty name.
    /// </summary>
    public static implicit operator Filename(string name) => new(Path.GetFileName(name ?? string.Empty));

    public override string ToString() => Name ?? string.Empty;

    private sealed class FilenameJsonConverter : JsonConverter<Filename>
    {
        public override void WriteJson(JsonWriter writer, Filename value, JsonSerializer serializer) => writer.WriteValue(value.Name);

        /// <summary>
        /// A JSON null becomes an empty name, and a string passes through the implicit conversion,
        /// which drops any folder part.
        /// </summary>
        public override Filename ReadJson(JsonReader reader, Type objectType, Filename existingValue, bool hasExistingValue, JsonSerializer serializer) =>
            (string?)reader.Value ?? string.Empty;
    }

    private sealed class FilenameTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext? context, Type sourceType) => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        /// <summary>
        /// Any value that is not a string goes to the base converter, which refuses it.
        /// </summary>
        public override object? ConvertFrom(ITypeDescriptorContext? context, CultureInfo? culture, object value) => value is string text ? (Filename)text : base.ConvertFrom(context, culture, value);
    }
}
