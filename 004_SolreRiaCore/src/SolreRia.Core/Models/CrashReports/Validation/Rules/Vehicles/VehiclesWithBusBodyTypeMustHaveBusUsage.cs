/*
 * Reports an Error when a vehicle's body type is flagged for bus usage but its chosen usage is not
 * a bus usage. Both properties are targeted in the record, so either one can be corrected to clear
 * it.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

/// <summary>
/// Vehicles that have a bus body type must have a bus usage type.
/// </summary>
public class VehiclesWithBusBodyTypeMustHaveBusUsage : ValidationRuleBase<Vehicle>
{
    /// <inheritdoc />
    public VehiclesWithBusBodyTypeMustHaveBusUsage(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider)
    {
    }

    /// <inheritdoc />
    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // Without a body type there is no bus requirement to test.
        if (target.BodyType == null)
        {
            return;
        }

        // A missing usage is reported by VehicleUsageMustNotBeEmpty, so this rule adds nothing for
        // it.
        if (target.VehicleUsage == null)
        {
            return;
        }

        // One direction only: a bus usage paired with a non-bus body type passes this rule.
        if (target.BodyType.IsBusUsage && !target.VehicleUsage.IsBus)
        {
            report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, VehicleProperties.BodyType).AddTarget(target, VehicleProperties.VehicleUsage)
                .AppendLine(base.MetadataProvider.GetHumanReadableDescription(target) + " has a bus body type and needs a bus usage.");
        }
    }
}
