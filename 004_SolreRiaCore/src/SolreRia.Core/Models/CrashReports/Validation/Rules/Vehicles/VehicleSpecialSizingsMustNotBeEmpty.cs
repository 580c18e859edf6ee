/*
 * Marks a vehicle Incomplete when its special sizings list has no entries at all, so at least one
 * selection is required. The message names the vehicle through the metadata provider's
 * human-readable description.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

/// <summary>
/// A vehicle's special sizings must not be empty.
/// </summary>
public class VehicleSpecialSizingsMustNotBeEmpty : ValidationRuleBase<Vehicle>
{
    /// <inheritdoc />
    public VehicleSpecialSizingsMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider)
    {
    }

    /// <inheritdoc />
    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // VehicleSpecialSizings must be non-null here, because Count is read with no null check.
        // An empty list is the only case reported.
        if (target.VehicleSpecialSizings.Count == 0)
        {
            // Incomplete marks missing input; the record targets the special sizings property so
            // that field is the one flagged.
            report.AddRecord(ValidationStatus.Incomplete)
                .ForRule(this)
                .AddTarget(target, VehicleProperties.VehicleSpecialSizings)
                .Append(
                    "You must indicate if and how " + base.MetadataProvider.GetHumanReadableDescription(target) + " had special sizing.");
        }
    }
}
