/*
 * Defines the validation rule order once, while the instance is constructed.
 */
using ECrash.Core.Ioc;

namespace SolreRia.Core.Models.CrashReports.Validation;

[Singleton, Startable]
public partial class ValidationRuleOrders
{
    public ValidationRuleOrders()
    {
        // Runs inside the constructor, so the order is set before the instance is returned.
        DefineRuleOrder();
    }
}
