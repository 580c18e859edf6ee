/*
 * Warns, rather than failing, when a vehicle's placard status says it had a placard but its
 * hazardous materials class is "Not applicable". If either value is null the rule is skipped, so
 * it only compares two answers that are both present.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class HazardousMaterialsClassShouldNotBeNotApplicableIfHazardousMaterialsPlacardStatusIsHadPlacard : ValidationRuleBase<Vehicle>
{
    public HazardousMaterialsClassShouldNotBeNotApplicableIfHazardousMaterialsPlacardStatusIsHadPlacard(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // Both properties are dereferenced below, so the check ends if either is unset.
        if (target.HazardousMaterialsPlacardStatus == null ||
            target.HazardousMaterialClass == null)
        {
            return;
        }

        if (target.HazardousMaterialsPlacardStatus.HadPlacard && target.HazardousMaterialClass.IsNotApplicable)
        {
            report.AddRecord(ValidationStatus.Warning)
                  .ForRule(this)
                  .AddTarget(target, nameof(Vehicle.HazardousMaterialClass))
                  .Append($"{this.MetadataProvider.GetHumanReadableDescription(target)}'s Hazardous Materials Class should not be \"Not applicable\" if the vehicle has a placard.");
        }
    }
}
