/*
 * Reports the positions of null items in a list property that a subclass reads from the target, in
 * one error record per list; the record points at the target and the property name given to the
 * constructor.
 */
using System.Collections;
using ECrash.Core.Models.Metadata;

namespace ECrash.Core.Models.Validation;

/// <summary>
/// Checks that a list property holds no null item.
/// </summary>
public abstract class ListCannotContainNullValidationRuleBase<T> : ValidationRuleBase<T>
{
    private readonly string _propertyName;

    protected ListCannotContainNullValidationRuleBase(IMetadataProvider<T> metadataProvider, string propertyName)
        : base(metadataProvider)
    {
        _propertyName = propertyName ?? throw new ArgumentNullException(nameof(propertyName));
    }

    /// <summary>
    /// The list of the property in the target.
    /// </summary>
    protected abstract IList GetValue(T target);

    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context)
    {
        var list = GetValue(target);
        // A null list has no items to check, so it yields no record.
        if (list == null)
        {
            return;
        }

        // Indexes are collected so the text can name them: for items [x, null, y, null] it ends
        // with "(null at [1], [3])".
        var nullIndexes = Enumerable.Range(0, list.Count).Where(index => list[index] == null).ToList();
        if (nullIndexes.Count > 0)
        {
            report.AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, _propertyName)
                .Append($"{MetadataProvider.GetCodeDescription(target)}.{_propertyName} must not contain null items (null at {string.Join(", ", nullIndexes.Select(index => $"[{index}]"))}).");
        }
    }
}
