/*
 * Adds a record when a vehicle's hit-and-run answer is null. The placard Unknown rule skips a null
 * answer, so an empty one is caught here.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class HitAndRunMustNotBeEmpty : ValidationRuleBase<Vehicle>
{
    public HitAndRunMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // Any non-null answer passes, whichever value it holds.
        if (target.HitAndRun == null)
        {
            report.AddRecord()
                  .ForRule(this)
                  .AddTarget(target, nameof(Vehicle.HitAndRun))
                  .Append($"You must indicate whether or not {this.MetadataProvider.GetHumanReadableDescription(target)} and/or its driver left the scene.");
        }
    }
}
