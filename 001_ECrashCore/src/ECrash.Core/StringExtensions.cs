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
}
