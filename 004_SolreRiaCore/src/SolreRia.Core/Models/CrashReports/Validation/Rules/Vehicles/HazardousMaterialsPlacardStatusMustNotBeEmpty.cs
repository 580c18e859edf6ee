/*
 * Adds a record when a vehicle's hazardous materials placard status is null. The other placard
 * rules here skip a null status, so a missing answer is reported by this rule.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class HazardousMaterialsPlacardStatusMustNotBeEmpty : ValidationRuleBase<Vehicle>
{
    public HazardousMaterialsPlacardStatusMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        if (target.HazardousMaterialsPlacardStatus == null)
        {
            report.AddRecord()
                .ForRule(this)
                .AddTarget(target, nameof(Vehicle.HazardousMaterialsPlacardStatus))
                .Append($"You must indicate whether {this.MetadataProvider.GetHumanReadableDescription(target)} displayed a hazardous materials placard.");
        }
    }
}
