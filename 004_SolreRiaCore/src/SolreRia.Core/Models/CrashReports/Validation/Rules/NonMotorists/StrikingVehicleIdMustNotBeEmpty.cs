/*
 * Records an Error when a non-motorist has no striking vehicle id. The record marks both the id
 * and the StrikingVehicle field, so either field can show the problem.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using Humanizer;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists;

public class StrikingVehicleIdMustNotBeEmpty : ValidationRuleBase<NonMotorist>
{
    public StrikingVehicleIdMustNotBeEmpty(IMetadataProvider<NonMotorist> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
    {
        // Only a missing value fails here. Whether a set id points to a real vehicle is checked by
        // StrikingVehicleIdMustBeValid.
        if (!target.StrikingVehicleId.HasValue)
        {
            report.AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(NonMotorist.StrikingVehicleId))
                .AddTarget(target, nameof(NonMotorist.StrikingVehicle))
                .Append($"You must select the vehicle that struck {MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
