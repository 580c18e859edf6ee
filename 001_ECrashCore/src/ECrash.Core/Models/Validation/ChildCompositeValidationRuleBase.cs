namespace ECrash.Core.Models.Validation;

/// <summary>
/// Runs the validation rules of a child type on each child of a parent (the vehicles of a crash report, the driver of a vehicle, ...).
/// </summary>
public abstract class ChildCompositeValidationRuleBase<TParent, TChild> : IValidationRule<TParent>
{
    private readonly IReadOnlyList<IValidationRule<TChild>> _childRules;

    protected ChildCompositeValidationRuleBase(IEnumerable<IValidationRule<TChild>> childRules)
    {
        _childRules = (childRules ?? throw new ArgumentNullException(nameof(childRules))).ToList();
    }

    public void Validate(TParent target, ValidationReport report, IDictionary<string, object> context)
    {
        var childRules = _childRules.OrderBy(rule => rule, ValidationComparer.Default).ToList();

        foreach (var child in GetChildrenFromParent(target))
        {
            if (child == null)
            {
                continue;
            }

            foreach (var rule in childRules)
            {
                rule.Validate(child, report, context);
            }
        }
    }

    /// <summary>
    /// The children of the parent that the child rules check.
    /// </summary>
    protected abstract IEnumerable<TChild> GetChildrenFromParent(TParent parent);
}
