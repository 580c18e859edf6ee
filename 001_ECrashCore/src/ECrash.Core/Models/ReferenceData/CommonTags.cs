namespace ECrash.Core.Models.ReferenceData;

/// <summary>
/// Tags shared by every type of reference data.
/// </summary>
public static class CommonTags
{
    /// <summary>
    /// The tag that marks the value a type uses by default for a kind of value (such as "No" or "Unknown"),
    /// where several values carry that kind's tag.
    /// </summary>
    public static string Default(string tag) => "Default" + tag;
}
