namespace ECrash.Core.Models.Validation;

/// <summary>
/// A validation rule of any target type: what a <see cref="ValidationRecord" /> names as its rule.
/// </summary>
public interface IValidationRule
{
}
