namespace ECrash.Core.Models.ReferenceData;

/// <summary>
/// Questions asked of reference data values.
/// </summary>
public static class ReferenceDataExtensions
{
    /// <summary>
    /// Tells whether the value carries every one of the tags (false for no value).
    /// </summary>
    public static bool HasTags(this ReferenceDataBase? value, params string[] tags)
    {
        return value != null && tags.All(value.Tags.Contains);
    }
}
