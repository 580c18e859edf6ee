/*
 * Represents a time of day to the minute, validated on construction, compared and hashed through
 * its total minutes since midnight. The JSON converter writes "HH:mm" and reads through the
 * private TryParse. TryParse accepts a few looser forms and checks every range itself, so that bad
 * input gives false instead of reaching the throwing constructor. Nullable and non-nullable Time
 * properties share the converter, but they handle null and blank input differently.
 */
using System.Globalization;
using Newtonsoft.Json;

namespace ECrash.Core;

/// <summary>
/// A time of day to the minute, as a crash report writes its times (JSON: "HH:mm").
/// </summary>
[JsonConverter(typeof(TimeJsonConverter))]
public readonly struct Time : IEquatable<Time>, IComparable<Time>
{
    /// <summary>
    /// The constructor is the only place Hours and Minutes are set, so every Time other than
    /// default (00:00) has passed these range checks.
    /// </summary>
    public Time(int hours, int minutes)
    {
        if (hours is < 0 or > 23)
        {
            throw new ArgumentOutOfRangeException(nameof(hours), hours, "The hours of a time of day are 0 to 23.");
        }

        if (minutes is < 0 or > 59)
        {
            throw new ArgumentOutOfRangeException(nameof(minutes), minutes, "The minutes of a time of day are 0 to 59.");
        }

        Hours = hours;
        Minutes = minutes;
    }

    public int Hours { get; }

    public int Minutes { get; }

    /// <summary>
    /// Ranges from 0 to 1439; 13:05 gives 13 * 60 + 5 = 785. Equality, ordering and the hash code
    /// all use it.
    /// </summary>
    private int TotalMinutes => Hours * 60 + Minutes;

    /// <summary>
    /// Reads "HH:mm" (also "H:mm", "HH:mm:ss" with the seconds dropped, and the military "HHmm").
    /// </summary>
    private static bool TryParse(string? text, out Time time)
    {
        // Sets the out value up front, so every return false leaves 00:00 behind.
        time = default;
        text = text?.Trim();
        if (string.IsNullOrEmpty(text))
        {
            return false;
        }

        int hours;
        int minutes;
        var parts = text.Split(':');
        if (parts.Length is 2 or 3)
        {
            // NumberStyles.None accepts neither a sign nor white space. The hours may have any
            // number of digits ("7:05" passes), while the minutes need exactly two ("7:5" fails).
            // Seconds may carry a decimal point, and they are only checked, then dropped:
            // "07:05:30.5" gives 07:05.
            if (!int.TryParse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture, out hours) ||
                parts[1].Length != 2 ||
                !int.TryParse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture, out minutes) ||
                (parts.Length == 3 && !int.TryParse(parts[2], NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out _)))
            {
                return false;
            }
        }
        else if (text.Length == 4 && int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out var military))
        {
            // Splits the four-digit form into hours and minutes: "0730" is 730, giving 7 hours and
            // 30 minutes. "730" fails the length test, and "2460" splits into 24 and 60, which the
            // range check then rejects.
            hours = military / 100;
            minutes = military % 100;
        }
        else
        {
            return false;
        }

        // Rejects values such as "25:00" here, because calling the constructor with them would
        // throw.
        if (hours is < 0 or > 23 || minutes is < 0 or > 59)
        {
            return false;
        }

        time = new Time(hours, minutes);
        return true;
    }

    public int CompareTo(Time other) => TotalMinutes.CompareTo(other.TotalMinutes);

    public bool Equals(Time other) => TotalMinutes == other.TotalMinutes;

    public override bool Equals(object? obj) => obj is Time other && Equals(other);

    public override int GetHashCode() => TotalMinutes;

    /// <summary>
    /// Always writes two digits for hours and minutes, so 7:05 becomes "07:05", a form TryParse
    /// reads back.
    /// </summary>
    public override string ToString() => $"{Hours:00}:{Minutes:00}";

    private sealed class TimeJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) => objectType == typeof(Time) || objectType == typeof(Time?);

        public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
        {
            if (value is Time time)
            {
                writer.WriteValue(time.ToString());
            }
            else
            {
                writer.WriteNull();
            }
        }

        public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                // A JSON null gives null for Time? but 00:00 for Time.
                return objectType == typeof(Time?) ? null : default(Time);
            }

            if (reader.TokenType == JsonToken.String && TryParse((string?)reader.Value, out var time))
            {
                return time;
            }

            // Reached only when parsing has failed. A blank string is accepted as null only for
            // Time?; for Time it throws below.
            if (reader.TokenType == JsonToken.String && string.IsNullOrWhiteSpace((string?)reader.Value) && objectType == typeof(Time?))
            {
                return null;
            }

            // Numbers, booleans and other non-string tokens also end here.
            throw new JsonSerializationException($"\"{reader.Value}\" is not a time of day (HH:mm).");
        }
    }
}
