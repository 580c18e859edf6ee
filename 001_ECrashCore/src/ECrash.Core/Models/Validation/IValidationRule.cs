namespace ECrash.Core.Models.Validation;

/// <summary>
/// A validation rule of any target type.
/// </summary>
public interface IValidationRule
{
}

/// <summary>
/// A validation rule of a target of type <typeparamref name="T" />.
/// </summary>
public interface IValidationRule<in T> : IValidationRule
{
}
