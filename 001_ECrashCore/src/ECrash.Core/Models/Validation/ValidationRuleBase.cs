using ECrash.Core.Models.Metadata;

namespace ECrash.Core.Models.Validation;

/// <summary>
/// Base class of the validation rules of a node type, which describe their target with its metadata provider.
/// </summary>
public abstract class ValidationRuleBase<T> : IValidationRule<T>
{
    protected ValidationRuleBase(IMetadataProvider<T> metadataProvider)
    {
        MetadataProvider = metadataProvider ?? throw new ArgumentNullException(nameof(metadataProvider));
    }

    /// <summary>
    /// Describes the targets of the rule in the texts of its records.
    /// </summary>
    public IMetadataProvider<T> MetadataProvider { get; }

    public void Validate(T target, ValidationReport report, IDictionary<string, object> context)
    {
        ValidateCore(target, report, context);
    }

    /// <summary>
    /// Checks the target and adds the records of its problems to the report.
    /// </summary>
    protected abstract void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context);
}
