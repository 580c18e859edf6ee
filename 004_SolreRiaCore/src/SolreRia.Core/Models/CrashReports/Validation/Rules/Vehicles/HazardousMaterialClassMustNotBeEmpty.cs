/*
 * Requires a hazardous material class on a vehicle unless its placard status explicitly says it
 * had no placard.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class HazardousMaterialClassMustNotBeEmpty : ValidationRuleBase<Vehicle>
{
    public HazardousMaterialClassMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // The null-conditional turns a null status into null, and null == false is false. So when
        // no placard status is answered the class is still required, and only a status whose
        // HadPlacard is false skips the rule.
        if (target.HazardousMaterialsPlacardStatus?.HadPlacard == false)
        {
            return;
        }

        if (target.HazardousMaterialClass == null)
        {
            report.AddRecord()
                  .ForRule(this)
                  .AddTarget(target, nameof(Vehicle.HazardousMaterialClass))
                  .Append($"You must enter the class of hazardous material carried by {this.MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
