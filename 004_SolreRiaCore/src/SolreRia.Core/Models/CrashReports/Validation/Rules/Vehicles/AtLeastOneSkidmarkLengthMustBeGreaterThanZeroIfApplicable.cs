/*
 * Requires at least one wheel of a vehicle to have a positive skidmark length, unless skidmark
 * length is marked not applicable or unknown. On failure, one error record names the vehicle and
 * targets all four wheel properties.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class AtLeastOneSkidmarkLengthMustBeGreaterThanZeroIfApplicable : ValidationRuleBase<Vehicle>
{
    /// <summary>
    /// Each wheel's property name is paired with a getter, so the presence test and the target list
    /// walk the same four wheels. Adding a wheel here updates both.
    /// </summary>
    private static readonly List<(string FieldName, Func<Vehicle, int?> GetField)> Fields = new() {
        (nameof(Vehicle.SkidmarkLengthFrontLeft), v => v.SkidmarkLengthFrontLeft),
        (nameof(Vehicle.SkidmarkLengthFrontRight), v => v.SkidmarkLengthFrontRight),
        (nameof(Vehicle.SkidmarkLengthRearLeft), v => v.SkidmarkLengthRearLeft),
        (nameof(Vehicle.SkidmarkLengthRearRight), v => v.SkidmarkLengthRearRight)
    };

    public AtLeastOneSkidmarkLengthMustBeGreaterThanZeroIfApplicable(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Vehicle target,
                                         ValidationReport report,
                                         IDictionary<string, object> context)
    {
        // Either flag exempts the vehicle, and the error text offers the same two choices.
        if (target.IsSkidmarkLengthNotApplicable || target.IsSkidmarkLengthUnknown)
        {
            // do not validate
            return;
        }

        // This passes when any wheel holds a value above zero; null and zero both count as absent.
        // For example, null, 0, 0, 12 passes, while null, 0, 0, 0 fails.
        if (!Fields.Any(x => x.GetField(target) is not null and > 0))
        {
            // The record is kept in a variable because its targets are attached afterwards, one
            // per wheel.
            var record = report.AddRecord(ValidationStatus.Error)
                  .ForRule(this)
                  .Append("You must enter a skidmark length greater than zero for at least one wheel of " + this.MetadataProvider.GetHumanReadableDescription(target)
                      + " or select Not Applicable or Unknown.");

            // All four wheel properties are targeted because no single wheel is at fault when the
            // set as a whole lacks a length.
            foreach (var field in Fields)
            {
                record.AddTarget(target,
                                 field.FieldName);
            }
        }
    }
}
