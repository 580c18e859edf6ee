namespace ECrash.Core.Models.Validation;

/// <summary>
/// Reads typed values from the state that the validation rules share.
/// </summary>
public static class ValidationContextExtensions
{
    /// <summary>
    /// Gets the value of a key when it is present and of type <typeparamref name="T" />.
    /// </summary>
    public static bool TryGetValue<T>(this IDictionary<string, object?> context, string key, out T? value)
    {
        if (context.TryGetValue(key, out var found) && found is T typed)
        {
            value = typed;
            return true;
        }

        value = default;
        return false;
    }
}
