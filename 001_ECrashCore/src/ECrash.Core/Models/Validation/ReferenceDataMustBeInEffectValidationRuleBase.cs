/*
 * Walks every node of a document and adds one error record for each reference data value not in
 * effect on the epoch. It checks the items of list nodes and the readable reference data
 * properties of other nodes, caching each node type's property list.
 */
using System.Collections;
using System.Collections.Concurrent;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace ECrash.Core.Models.Validation;

/// <summary>
/// Checks that every reference data value of a document, in its nodes' properties and lists, is in effect at the document's reference data epoch (today without one).
/// </summary>
public abstract class ReferenceDataMustBeInEffectValidationRuleBase<T> : IValidationRule<T>
    where T : DocumentRoot<T>
{
    private static readonly ConcurrentDictionary<Type, PropertyInfo[]> ReadableProperties = new();

    public void Validate(T target, ValidationReport report, IDictionary<string, object> context)
    {
        var epoch = target.ReferenceDataEpoch ?? DateTime.Today;

        foreach (var node in target.EnumerateNodes())
        {
            if (node is IList list)
            {
                for (var index = 0; index < list.Count; index++)
                {
                    if (list[index] is ReferenceDataBase value && !value.IsInEffect(epoch))
                    {
                        // The record targets the parent and the property whose value is this very
                        // list; a list without a parent is targeted itself, with no property name.
                        AddRecord(report, (object?)node.Parent ?? node, node.Parent != null ? GetPropertyName(node.Parent, node) : null, value, epoch);
                    }
                }

                // A list node is checked only through its items, not through its own properties.
                continue;
            }

            foreach (var property in GetReadableProperties(node.GetType()))
            {
                // A property is checked when its declared type is reference data; a null value
                // fails the pattern and is skipped.
                if (typeof(ReferenceDataBase).IsAssignableFrom(property.PropertyType)
                    && property.GetValue(node) is ReferenceDataBase value && !value.IsInEffect(epoch))
                {
                    AddRecord(report, node, property.Name, value, epoch);
                }
            }
        }
    }

    private void AddRecord(ValidationReport report, object node, string? propertyName, ReferenceDataBase value, DateTime epoch)
    {
        var record = report.AddRecord(ValidationStatus.Error)
            .ForRule(this)
            .AddTarget(node, propertyName);

        // The description is read back from the target just added, so the text matches the
        // target's metadata description or type name.
        var description = record.Targets[record.Targets.Count - 1].NodeDescription;
        record.Append($"{description}.{propertyName} is \"{value.Name}\" ({value.GetType().Name} {value.Code}), which is not in effect on {epoch:yyyy-MM-dd}.");
    }

    private static string? GetPropertyName(object parent, object child)
    {
        return GetReadableProperties(parent.GetType()).FirstOrDefault(property => ReferenceEquals(property.GetValue(parent), child))?.Name;
    }

    private static PropertyInfo[] GetReadableProperties(Type type)
    {
        return ReadableProperties.GetOrAdd(type, t => t.GetProperties(BindingFlags.Instance | BindingFlags.Public)
            .Where(property => property.GetMethod != null && property.GetIndexParameters().Length == 0)
            .ToArray());
    }
}
