/*
 * Marks a vehicle Incomplete when no usage is selected, naming the vehicle by its human-readable
 * description. The other usage rules here return early on a null usage, so this rule is what
 * reports its absence.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

/// <summary>
/// The vehicle usage must not be empty.
/// </summary>
public class VehicleUsageMustNotBeEmpty : ValidationRuleBase<Vehicle>
{
    /// <inheritdoc />
    public VehicleUsageMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider)
    {
    }

    /// <inheritdoc />
    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // Only null is tested; any selected usage passes here regardless of its flags.
        if (target.VehicleUsage == null)
        {
            report.AddRecord(ValidationStatus.Incomplete)
                .ForRule(this)
                .AddTarget(target, VehicleProperties.VehicleUsage)
                .Append("You must indicate how " + base.MetadataProvider.GetHumanReadableDescription(target) + " was being used at the time of the crash.");
        }
    }
}
