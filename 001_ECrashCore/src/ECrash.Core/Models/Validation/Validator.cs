using ECrash.Core.Ioc;
using ECrash.Core.Models.Metadata;

namespace ECrash.Core.Models.Validation;

/// <summary>
/// Runs every validation rule registered for the document type on a document, in the order of <see cref="ValidationComparer" />;
/// the rules of the document's nodes run through the child composite rules (<see cref="ChildCompositeValidationRuleBase{TParent, TChild}" />).
/// </summary>
[Singleton]
[Service(typeof(IValidator<>))]
public class Validator<T> : IValidator<T>
{
    private readonly IReadOnlyList<IValidationRule<T>> _rules;
    private readonly GlobalMetadataProvider _metadataProvider;

    public Validator(IList<IValidationRule<T>> rules, GlobalMetadataProvider metadataProvider)
    {
        _rules = (rules ?? throw new ArgumentNullException(nameof(rules))).ToList();
        _metadataProvider = metadataProvider ?? throw new ArgumentNullException(nameof(metadataProvider));
    }

    public ValidationReport Validate(T document, IDictionary<string, object> state)
    {
        ArgumentNullException.ThrowIfNull(document);

        var report = new ValidationReport(_metadataProvider);
        var context = state ?? new Dictionary<string, object>();

        foreach (var rule in _rules.OrderBy(rule => rule, ValidationComparer.Default))
        {
            rule.Validate(document, report, context);
        }

        return report;
    }
}
