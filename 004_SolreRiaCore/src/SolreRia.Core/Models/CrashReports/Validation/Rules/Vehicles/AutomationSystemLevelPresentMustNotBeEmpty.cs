/*
 * Requires a vehicle to have a present automation level selected. Otherwise it adds an error
 * record on AutomationSystemLevelPresent.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class AutomationSystemLevelPresentMustNotBeEmpty : ValidationRuleBase<Vehicle>
{
    public AutomationSystemLevelPresentMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Vehicle target,
                                         ValidationReport report,
                                         IDictionary<string, object> context)
    {
        // Only null fails here. The match rule skips its comparison while this value is missing,
        // so this rule is what reports the gap.
        if (target.AutomationSystemLevelPresent == null)
        {
            report.AddRecord(ValidationStatus.Error)
                  .ForRule(this)
                  .AddTarget(target,
                             nameof(Vehicle.AutomationSystemLevelPresent))
                  .Append($"You must select the level of automation system present for {this.MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
