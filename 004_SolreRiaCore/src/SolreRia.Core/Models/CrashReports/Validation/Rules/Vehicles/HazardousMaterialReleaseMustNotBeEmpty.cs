/*
 * Adds a record when a vehicle's hazardous material release answer is null, asking whether
 * hazardous materials were released from the cargo compartment.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class HazardousMaterialReleaseMustNotBeEmpty : ValidationRuleBase<Vehicle>
{
    public HazardousMaterialReleaseMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // Only null counts as empty. Any chosen release value passes, whichever value it is.
        if (target.HazardousMaterialRelease == null)
        {
            report.AddRecord()
                  .ForRule(this)
                  .AddTarget(target, nameof(Vehicle.HazardousMaterialRelease))
                  .Append($"You must indicate whether hazardous materials were released from the cargo compartment of {this.MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
