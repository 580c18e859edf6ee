/*
 * Checks that a non-motorist's striking vehicle id, when set, equals the NodeId of a vehicle in
 * the report reached through Root. If it does not, an Information record targets both
 * StrikingVehicleId and the StrikingVehicle field.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists;

public class StrikingVehicleIdMustBeValid : ValidationRuleBase<NonMotorist>
{
    public StrikingVehicleIdMustBeValid(IMetadataProvider<NonMotorist> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
    {
        // An unset id is not this rule's concern, because StrikingVehicleIdMustNotBeEmpty reports
        // it as an Error.
        if (!target.StrikingVehicleId.HasValue)
        {
            return;
        }

        // All returns true for an empty vehicle list, so with no vehicles any set id is reported.
        // For example, id 5 against vehicles with NodeIds 3 and 4 is reported, while id 4 passes.
        if (target.Root.Vehicles.All(v => v.NodeId != target.StrikingVehicleId))
        {
            report.AddRecord(ValidationStatus.Information)
                .ForRule(this)
                .AddTarget(target, nameof(NonMotorist.StrikingVehicleId))
                .AddTarget(target, nameof(NonMotorist.StrikingVehicle))
                .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(NonMotorist.StrikingVehicleId)} must be the NodeId of a vehicle in the crash report.");
        }
    }
}
