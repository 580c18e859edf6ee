/*
 * Requires a vehicle to have an engaged automation level selected. Otherwise it adds an error
 * record on AutomationSystemLevelEngaged.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class AutomationSystemLevelEngagedMustNotBeEmpty : ValidationRuleBase<Vehicle>
{
    public AutomationSystemLevelEngagedMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Vehicle target,
                                         ValidationReport report,
                                         IDictionary<string, object> context)
    {
        // Only null fails here. Whether the selected value fits the level present is checked by
        // AutomationSystemLevelEngagedMustMatchAutomationSystemLevelPresent.
        if (target.AutomationSystemLevelEngaged == null)
        {
            report.AddRecord(ValidationStatus.Error)
                  .ForRule(this)
                  .AddTarget(target,
                             nameof(Vehicle.AutomationSystemLevelEngaged))
                  .Append($"You must select the level of automation system engaged at the time of the crash for {this.MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
