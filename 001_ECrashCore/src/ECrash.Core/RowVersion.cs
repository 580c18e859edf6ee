/*
 * Holds a row version as an unsigned 64-bit counter that reads and writes strictly 16 hexadecimal
 * digits, so that every value it writes parses back to the same value. Parse and TryParse share
 * one strict reader. Equality, ordering and hashing all compare only the underlying number. Its
 * JSON and type converters both go through Parse, so malformed text throws instead of falling back
 * to Empty.
 */
using System.ComponentModel;
using System.Globalization;
using Newtonsoft.Json;

namespace ECrash.Core;

/// <summary>
/// A row version: an 8-byte counter written as 16 hexadecimal digits (as the API's ETags carry it).
/// </summary>
[JsonConverter(typeof(RowVersionJsonConverter))]
[TypeConverter(typeof(RowVersionTypeConverter))]
public readonly struct RowVersion : IEquatable<RowVersion>, IComparable<RowVersion>
{
    /// <summary>
    /// Value 0; TryParse returns it on failure, and the JSON converter returns it for any token
    /// that is not a string.
    /// </summary>
    public static readonly RowVersion Empty = new(0);

    public RowVersion(ulong value)
    {
        Value = value;
    }

    public ulong Value { get; }

    public static RowVersion Parse(string text)
    {
        if (!TryParse(text, out var version))
        {
            throw new FormatException($"\"{text}\" is not a row version (16 hexadecimal digits).");
        }

        return version;
    }

    public static bool TryParse(string? text, out RowVersion version)
    {
        // Surrounding white space is removed first, then double quotes, so a quoted ETag such as
        // "00000000000000FF" parses; text with a W/ prefix keeps its leading W and fails the
        // length test.
        text = text?.Trim().Trim('"');
        // Exactly 16 digits are required, so "FF" fails even though ulong would accept it;
        // "00000000000000ff" gives 255.
        if (text is { Length: 16 } && ulong.TryParse(text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out var value))
        {
            version = new RowVersion(value);
            return true;
        }

        version = Empty;
        return false;
    }

    /// <summary>
    /// Adds 1 to the counter; at ulong.MaxValue the result wraps to 0 in an unchecked context and
    /// throws in a checked one.
    /// </summary>
    public RowVersion Next() => new(Value + 1);

    public int CompareTo(RowVersion other) => Value.CompareTo(other.Value);

    public bool Equals(RowVersion other) => Value == other.Value;

    public override bool Equals(object? obj) => obj is RowVersion other && Equals(other);

    public override int GetHashCode() => Value.GetHashCode();

    /// <summary>
    /// X16 pads to 16 upper-case digits, so 255 becomes "00000000000000FF" and always passes
    /// TryParse's length test.
    /// </summary>
    public override string ToString() => Value.ToString("X16", CultureInfo.InvariantCulture);

    public static bool operator ==(RowVersion left, RowVersion right) => left.Equals(right);

    public static bool operator !=(RowVersion left, RowVersion right) => !left.Equals(right);

    public static bool operator <(RowVersion left, RowVersion right) => left.Value < right.Value;

    public static bool operator >(RowVersion left, RowVersion right) => left.Value > right.Value;

    public static bool operator <=(RowVersion left, RowVersion right) => left.Value <= right.Value;

    public static bool operator >=(RowVersion left, RowVersion right) => left.Value >= right.Value;

    private sealed class RowVersionJsonConverter : JsonConverter<RowVersion>
    {
        public override void WriteJson(JsonWriter writer, RowVersion value, JsonSerializer serializer) => writer.WriteValue(value.ToString());

        /// <summary>
        /// A string token goes through Parse and throws FormatException on bad text; a null or
        /// non-string token yields Empty.
        /// </summary>
        public override RowVersion ReadJson(JsonReader reader, Type objectType, RowVersion existingValue, bool hasExistingValue, JsonSerializer serializer)
            => reader.Value is string text ? Parse(text) : Empty;
    }

    private sealed class RowVersionTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext? context, Type sourceType) => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        /// <summary>
        /// Strings are parsed strictly; any other source type is left to the base converter, which
        /// throws NotSupportedException.
        /// </summary>
        public override object? ConvertFrom(ITypeDescriptorContext? context, CultureInfo? culture, object value) => value is string text ? Parse(text) : base.ConvertFrom(context, culture, value);
    }
}
