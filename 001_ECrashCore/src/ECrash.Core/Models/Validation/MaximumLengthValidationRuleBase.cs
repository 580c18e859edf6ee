/*
 * Compares a text property, read by a subclass, with the MaxLengthAttribute found by reflection on
 * the property of that name, and adds an error record giving both lengths when the value is
 * longer. The limit is looked up once per runtime target type and cached.
 */
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using ECrash.Core.Models.Metadata;

namespace ECrash.Core.Models.Validation;

/// <summary>
/// Checks that a text property is not longer than the <see cref="MaxLengthAttribute" /> that the model declares on it.
/// </summary>
public abstract class MaximumLengthValidationRuleBase<T> : ValidationRuleBase<T>
{
    private readonly string _propertyName;
    private readonly ConcurrentDictionary<Type, int?> _maximumLengths = new();

    protected MaximumLengthValidationRuleBase(IMetadataProvider<T> metadataProvider, string propertyName)
        : base(metadataProvider)
    {
        _propertyName = propertyName ?? throw new ArgumentNullException(nameof(propertyName));
    }

    /// <summary>
    /// The value of the property in the target.
    /// </summary>
    protected abstract string? GetValue(T target);

    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context)
    {
        var value = GetValue(target);
        // A null value has no length, so it is never reported.
        if (value == null)
        {
            return;
        }

        // The runtime type is passed so that a derived model type can supply the attribute when T
        // does not declare it.
        var maximumLength = GetMaximumLength(target!.GetType());
        // Example: a limit of 20 and a 25-character value gives "... must not be longer than 20
        // characters; it has 25."
        if (maximumLength.HasValue && value.Length > maximumLength.Value)
        {
            report.AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, _propertyName)
                .Append($"{MetadataProvider.GetCodeDescription(target)}.{_propertyName} must not be longer than {maximumLength.Value} characters; it has {value.Length}.");
        }
    }

    private int? GetMaximumLength(Type targetType)
    {
        return _maximumLengths.GetOrAdd(targetType, type =>
        {
            // The attribute on T wins over one on the runtime type; with neither, the factory
            // throws and nothing is cached, so every check of that type throws.
            var attribute = FindAttribute(typeof(T)) ?? FindAttribute(type)
                ?? throw new InvalidOperationException($"{type.Name}.{_propertyName} declares no {nameof(MaxLengthAttribute)} for {GetType().Name}.");

            // MaxLength without a length (-1) allows the largest length
            return attribute.Length > 0 ? attribute.Length : null;
        });
    }

    /// <summary>
    /// Only public instance properties with exactly this name count, and the first one carrying the
    /// attribute is used.
    /// </summary>
    private MaxLengthAttribute? FindAttribute(Type type)
    {
        return type.GetProperties(BindingFlags.Instance | BindingFlags.Public)
            .Where(property => property.Name == _propertyName)
            .Select(property => property.GetCustomAttribute<MaxLengthAttribute>(inherit: true))
            .FirstOrDefault(attribute => attribute != null);
    }
}
