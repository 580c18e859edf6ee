/*
 * Checks that a vehicle's engaged automation level is compatible with the level present.
 * Compatibility is decided by CanBeEngaged on the engaged level, given the present level. When it
 * returns false, the rule adds an advisory on AutomationSystemLevelEngaged that quotes the codes
 * and names of both levels.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class AutomationSystemLevelEngagedMustMatchAutomationSystemLevelPresent : ValidationRuleBase<Vehicle>
{
    public AutomationSystemLevelEngagedMustMatchAutomationSystemLevelPresent(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Vehicle target,
                                         ValidationReport report,
                                         IDictionary<string, object> context)
    {
        // If either level is missing, the comparison is skipped, and CanBeEngaged is never called
        // on or with null. Missing values are reported by the two not-empty rules.
        if (target.AutomationSystemLevelPresent == null || target.AutomationSystemLevelEngaged == null)
        {
            return;
        }

        // This rule only reports the outcome of CanBeEngaged; the compatibility rules themselves
        // belong to the engaged level's type.
        if (!target.AutomationSystemLevelEngaged.CanBeEngaged(target.AutomationSystemLevelPresent))
        {
            report.AddRecord(ValidationStatus.Advisory)
                  .ForRule(this)
                  .AddTarget(target,
                             nameof(Vehicle.AutomationSystemLevelEngaged))
                  .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(Vehicle.AutomationSystemLevelEngaged)} cannot be " +
                          $"{target.AutomationSystemLevelEngaged.Code} ({target.AutomationSystemLevelEngaged.Name}) " +
                          $"when {nameof(Vehicle.AutomationSystemLevelPresent)} is {target.AutomationSystemLevelPresent.Code} " +
                          $"({target.AutomationSystemLevelPresent.Name}).");
        }
    }
}
