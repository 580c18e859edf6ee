using System.Collections.Concurrent;

namespace ECrash.Core.Models.Validation;

/// <summary>
/// Orders validation rules: the rules given an order first, by that order, then the others; rules of the same order by type name.
/// </summary>
public class ValidationComparer : IComparer<IValidationRule>
{
    private static readonly ConcurrentDictionary<Type, double> DefaultOrders = new();

    /// <summary>
    /// The comparer of the orders set with <see cref="SetDefaultOrder" />.
    /// </summary>
    public static ValidationComparer Default { get; } = new();

    /// <summary>
    /// Sets the order of a rule type: rules of a lower order run first, and every rule with an order runs before the rules without one.
    /// </summary>
    public static void SetDefaultOrder(Type ruleType, double order)
    {
        ArgumentNullException.ThrowIfNull(ruleType);
        DefaultOrders[ruleType] = order;
    }

    public int Compare(IValidationRule? x, IValidationRule? y)
    {
        if (ReferenceEquals(x, y))
        {
            return 0;
        }

        if (x == null)
        {
            return -1;
        }

        if (y == null)
        {
            return 1;
        }

        var xType = x.GetType();
        var yType = y.GetType();
        var xHasOrder = DefaultOrders.TryGetValue(xType, out var xOrder);
        var yHasOrder = DefaultOrders.TryGetValue(yType, out var yOrder);

        if (xHasOrder != yHasOrder)
        {
            return xHasOrder ? -1 : 1;
        }

        var result = xHasOrder ? xOrder.CompareTo(yOrder) : 0;
        if (result == 0)
        {
            result = string.CompareOrdinal(xType.Name, yType.Name);
        }

        if (result == 0)
        {
            result = string.CompareOrdinal(xType.FullName, yType.FullName);
        }

        return result;
    }
}
