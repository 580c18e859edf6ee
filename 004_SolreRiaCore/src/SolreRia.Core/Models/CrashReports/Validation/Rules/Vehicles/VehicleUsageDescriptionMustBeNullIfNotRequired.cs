/*
 * Flags a vehicle whose usage description holds a value although no usage is chosen or the chosen
 * usage lacks RequiresDescription. It is the counterpart of
 * VehicleUsageDescriptionMustNotBeEmptyIfRequired: a description is demanded when required and
 * must be null otherwise.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

/// <summary>
/// The vehicle usage description must be null if it is not required.
/// </summary>
public class VehicleUsageDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Vehicle>
{
    /// <inheritdoc />
    public VehicleUsageDescriptionMustBeNullIfNotRequired(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider)
    {
    }

    /// <inheritdoc />
    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // A missing usage counts as not requiring a description, so any description present
        // alongside it is reported.
        if (target.VehicleUsage == null || !target.VehicleUsage.RequiresDescription)
        {
            // Only null passes; an empty or whitespace string is still flagged, whereas the
            // required-case rule treats blanks as missing.
            if (target.VehicleUsageDescription != null)
            {
                // Reported as Invalid. The message is built from the code description and raw
                // property names rather than the human-readable vehicle name.
                report.AddRecord(ValidationStatus.Invalid)
                    .ForRule(this)
                    .AddTarget(target, VehicleProperties.VehicleUsageDescription)
                    .Append(
                        $"{base.MetadataProvider.GetCodeDescription(target)}.{VehicleProperties.VehicleUsageDescription} must be null if {VehicleProperties.VehicleUsage} does not have the RequiresDescription tag.");
            }
        }
    }
}
