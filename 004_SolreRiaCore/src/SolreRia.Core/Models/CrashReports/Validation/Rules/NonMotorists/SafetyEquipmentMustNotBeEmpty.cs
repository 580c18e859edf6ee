/*
 * Records an Error when a non-motorist has no safety equipment selected. The message uses the
 * non-motorist's human-readable description and asks the user to pick the equipment in use at the
 * time of the crash.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using Humanizer;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists;

public class SafetyEquipmentMustNotBeEmpty : ValidationRuleBase<NonMotorist>
{
    public SafetyEquipmentMustNotBeEmpty(IMetadataProvider<NonMotorist> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
    {
        // A count of zero is the only failing case. A list holding only null entries has a nonzero
        // count, so it passes here and is left to SafetyEquipmentCannotContainNull.
        if (target.SafetyEquipment.Count == 0)
        {
            report.AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(NonMotorist.SafetyEquipment))
                .Append($"You must select the safety equipment in use by {MetadataProvider.GetHumanReadableDescription(target)} at the time of the crash."); ;
        }
    }
}
