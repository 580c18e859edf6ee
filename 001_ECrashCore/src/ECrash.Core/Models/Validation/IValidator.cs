namespace ECrash.Core.Models.Validation;

/// <summary>
/// Validates documents of type <typeparamref name="T" /> with every validation rule registered for that type.
/// </summary>
public interface IValidator<T>
{
    /// <summary>
    /// Runs the rules on the document and returns their records.
    /// </summary>
    /// <param name="document">The document to validate.</param>
    /// <param name="state">The state shared by the rules (settings given by the caller, values computed once).</param>
    ValidationReport Validate(T document, IDictionary<string, object> state);
}
