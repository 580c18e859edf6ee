/*
 * Adds a record asking for the initial point of contact when a vehicle's InitialPointOfContact is
 * null.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class InitialPointOfContactMustNotBeEmpty : ValidationRuleBase<Vehicle>
{
    public InitialPointOfContactMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // Only null is tested here. Whether the chosen area is allowed is checked by
        // InitialPointOfContactMustOnlyUseValidValues.
        if (target.InitialPointOfContact == null)
        {
            report.AddRecord()
                  .ForRule(this)
                  .AddTarget(target, nameof(Vehicle.InitialPointOfContact))
                  .Append($"You must select the initial point of contact for {this.MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
