/*
 * Checks VIN length for vehicles whose model year is marked unknown, where the year cannot select
 * between the 17-character rule and the 18-or-less rule. Any length other than 17 is reported,
 * with a severity that depends on how far the length is from the allowed range.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using Humanizer;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

/// <summary>
/// The vehicle identification number should be exactly 17 characters if it is not null and the model year is unknown.
/// </summary>
public class VinShouldBe17CharactersIfModelYearIsUnknown : ValidationRuleBase<Vehicle>
{
    /// <inheritdoc />
    public VinShouldBe17CharactersIfModelYearIsUnknown(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider)
    {
    }

    /// <inheritdoc />
    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // A null VIN, or a known model year, leaves the length check to the other VIN rules.
        if (target.Vin == null || !target.IsModelYearUnknown)
        {
            return;
        }

        // Exactly 17 passes with no record.
        if (target.Vin.Length != 17)
        {
            // Up to 18 characters, for example 16 or 18, gives a Warning; 19 or more gives an
            // Error, matching the 18-character ceiling for older vehicles. Humanizer's ToQuantity
            // turns the count into text such as "16 characters".
            report.AddRecord(target.Vin.Length <= 18 ? ValidationStatus.Warning : ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, VehicleProperties.Vin)
                .AppendLine($"You have entered {"character".ToQuantity(target.Vin.Length)} for the VIN of {base.MetadataProvider.GetHumanReadableDescription(target)}.")
                .AppendLine("Most VINs should be 17 characters in length, especially for vehicles manufactured since 1981.")
                .Append("Please check to see that you have entered the VIN correctly.");
        }
    }
}
