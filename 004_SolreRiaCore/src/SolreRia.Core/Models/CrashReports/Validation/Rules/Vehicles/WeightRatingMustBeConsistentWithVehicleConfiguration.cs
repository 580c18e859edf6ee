/*
 * Checks that a vehicle configuration flagged IsWeight10kOrBelow is not paired with a weight
 * rating flagged medium or heavy. The check is skipped when either value is missing, and
 * configurations without that flag accept any rating.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

/// <summary>
/// The weight rating must be consistent with the vehicle configuration.
/// </summary>
public class WeightRatingMustBeConsistentWithVehicleConfiguration : ValidationRuleBase<Vehicle>
{
    /// <inheritdoc />
    public WeightRatingMustBeConsistentWithVehicleConfiguration(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider)
    {
    }

    /// <inheritdoc />
    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // Both values are needed for the comparison; a missing weight rating is reported by
        // WeightRatingMustNotBeEmpty.
        if (target.WeightRating == null || target.VehicleConfiguration == null)
        {
            return;
        }

        // Only this configuration flag restricts the rating; a rating with neither the medium nor
        // the heavy flag passes.
        if (target.VehicleConfiguration.IsWeight10kOrBelow)
        {
            if (target.WeightRating.IsMediumWeight || target.WeightRating.IsHeavyWeight)
            {
                // Reported as Invalid, with a code-style message naming the properties and flags
                // rather than the human-readable vehicle name.
                report.AddRecord(ValidationStatus.Invalid).ForRule(this).AddTarget(target, VehicleProperties.WeightRating)
                    .Append(
                        $"{base.MetadataProvider.GetCodeDescription(target)}.{VehicleProperties.WeightRating} must not be MediumWeight or HeavyWeight if {VehicleProperties.VehicleConfiguration} has the Weight10kOrBelow tag.");
            }
        }
    }
}
