using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.ReferenceData;

namespace ECrash.Core.Models.Validation;

/// <summary>
/// Checks that a list of reference data values holds a mutually exclusive value (such as None or Unknown) only on its own.
/// </summary>
public abstract class MutualExclusionValidationRuleBase<T, TValue> : ValidationRuleBase<T>
    where TValue : ReferenceDataBase
{
    protected MutualExclusionValidationRuleBase(IMetadataProvider<T> metadataProvider)
        : base(metadataProvider)
    {
    }

    /// <summary>
    /// The name of the list property.
    /// </summary>
    protected abstract string FieldName { get; }

    /// <summary>
    /// The list of the property in the target.
    /// </summary>
    protected abstract IList<TValue> GetList(T target);

    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context)
    {
        var list = GetList(target);
        if (list == null || list.Count < 2)
        {
            return;
        }

        var exclusiveValues = list.Where(value => value != null && value.IsMutuallyExclusive).ToList();
        if (exclusiveValues.Count > 0)
        {
            report.AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, FieldName)
                .Append($"{MetadataProvider.GetCodeDescription(target)}.{FieldName} must not contain {string.Join(" or ", exclusiveValues.Select(value => $"\"{value.Name}\""))} together with other values.");
        }
    }
}
