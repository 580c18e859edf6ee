namespace SolreRia.Core.Models.CrashReports.Validation;

public partial class ValidationRuleOrders
{
    /// <summary>
    /// Sets the default order of the validation rules: runs the rule orders defined beside this class.
    /// </summary>
    private static void DefineRuleOrder()
    {
        ListCannotContainNullRuleOrders.DefineRuleOrder();
        MaximumLengthRuleOrders.DefineRuleOrder();
    }
}
