/*
 * Requires a non-blank usage description only when a usage is chosen and that usage sets
 * RequiresDescription; every other case reports nothing. A missing usage is reported by
 * VehicleUsageMustNotBeEmpty instead, so it is not flagged twice.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

/// <summary>
/// The vehicle usage description must not be empty if it is required.
/// </summary>
public class VehicleUsageDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Vehicle>
{
    /// <inheritdoc />
    public VehicleUsageDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider)
    {
    }

    /// <inheritdoc />
    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // Returning here also keeps the RequiresDescription read below from dereferencing a null
        // usage.
        if (target.VehicleUsage == null)
        {
            return;
        }

        // Usages without the flag need no description;
        // VehicleUsageDescriptionMustBeNullIfNotRequired handles a stray one.
        if (!target.VehicleUsage.RequiresDescription)
        {
            return;
        }

        // IsNullOrWhiteSpace means a value of only spaces, such as two blanks, counts as missing
        // and gives Incomplete.
        if (string.IsNullOrWhiteSpace(target.VehicleUsageDescription))
        {
            report.AddRecord(ValidationStatus.Incomplete).ForRule(this).AddTarget(target, VehicleProperties.VehicleUsageDescription)
                .Append("You must describe the usage of " + base.MetadataProvider.GetHumanReadableDescription(target) + ".");
        }
    }
}
