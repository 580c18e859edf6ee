namespace ECrash.Core;

/// <summary>
/// String helpers.
/// </summary>
public static class StringExtensions
{
    /// <summary>
    /// Joins the values that are not empty, trimmed, with the separator (e.g. road number, name and type).
    /// </summary>
    public static string ImprovedJoin(this string separator, params object?[] values)
    {
        return separator.ImprovedJoin(values.Select(x => x?.ToString()));
    }

    /// <summary>
    /// Joins the values that are not empty, trimmed, with the separator.
    /// </summary>
    public static string ImprovedJoin(this string separator, IEnumerable<string?> values)
    {
        return string.Join(separator, values.Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => x!.Trim()));
    }

    /// <summary>
    /// The length of the text without its leading and trailing white space (0 for null).
    /// </summary>
    public static int TrimmedLength(this string? value)
    {
        return value?.Trim().Length ?? 0;
    }
}
