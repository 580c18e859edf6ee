using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using Humanizer;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

/// <summary>
/// The vehicle identification number must be less than or equal to 18 characters if it is not null and the model year is
/// not unknown and the model year is less than or equal to 1981.
/// </summary>
public class VinMustBe18CharactersOrLessForVehiclesManufacturedBeforeOrDuring1981 : ValidationRuleBase<Vehicle>
{
    /// <inheritdoc />
    public VinMustBe18CharactersOrLessForVehiclesManufacturedBeforeOrDuring1981(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider)
    {
    }

    /// <inheritdoc />
    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // Applies only to a known model year of 1981 or earlier. Unlike the 17-character rule, a
        // null ModelYear is skipped.
        if (target.Vin == null || target.IsModelYearUnknown || (!target.ModelYear.HasValue || target.ModelYear.Value > 1981))
        {
            return;
        }

        // A VIN of 18 characters passes and 19 is an Error. Shorter values, including 17, are
        // accepted.
        if (target.Vin.Length > 18)
        {
            report.AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, VehicleProperties.Vin)
                .AppendLine($"You have entered {"character".ToQuantity(target.Vin.Length)} for the VIN of {base.MetadataProvider.GetHumanReadableDescription(target)}.")
                .AppendLine("VINs must be 18 characters or less in length for vehicles manufactured during or before 1981.")
                .Append("Please check to see that you have entered the VIN correctly.");
        }
    }
}
