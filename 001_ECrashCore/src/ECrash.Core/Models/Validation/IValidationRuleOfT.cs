namespace ECrash.Core.Models.Validation;

/// <summary>
/// A validation rule of a target of type <typeparamref name="T" />: adds a record to the report for each problem it finds.
/// </summary>
public interface IValidationRule<in T> : IValidationRule
{
    /// <summary>
    /// Checks the target and adds the records of its problems to the report.
    /// </summary>
    /// <param name="target">The node to check.</param>
    /// <param name="report">The report that receives the records.</param>
    /// <param name="context">The state shared by the rules of one validation (settings given by the caller, values computed once).</param>
    void Validate(T target, ValidationReport report, IDictionary<string, object> context);
}
