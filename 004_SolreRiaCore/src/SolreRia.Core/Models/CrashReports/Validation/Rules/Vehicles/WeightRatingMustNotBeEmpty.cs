/*
 * Marks a vehicle Incomplete when no weight rating is selected, naming the vehicle by its
 * human-readable description in the message.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

/// <summary>
/// The weight rating must not be empty.
/// </summary>
public class WeightRatingMustNotBeEmpty : ValidationRuleBase<Vehicle>
{
    /// <inheritdoc />
    public WeightRatingMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider)
    {
    }

    /// <inheritdoc />
    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // Only null is tested. WeightRatingMustBeConsistentWithVehicleConfiguration skips a null
        // rating, so a missing rating is reported by this rule alone.
        if (target.WeightRating == null)
        {
            report.AddRecord(ValidationStatus.Incomplete)
                .ForRule(this)
                .AddTarget(target, VehicleProperties.WeightRating)
                .Append("You must select the weight rating of " + base.MetadataProvider.GetHumanReadableDescription(target) + ".");
        }
    }
}
