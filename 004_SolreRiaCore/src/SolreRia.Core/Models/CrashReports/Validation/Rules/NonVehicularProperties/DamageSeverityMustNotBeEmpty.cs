/*
 * Adds a Warning when a non-vehicular property has no damage severity. The message names the
 * property through the metadata provider's human-readable description, so the user can see which
 * entry to fix.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonVehicularProperties;

/// <summary>
/// Validation rule that checks to make sure the damage severity is not empty.
/// </summary>
public class DamageSeverityMustNotBeEmpty :
    ValidationRuleBase<NonVehicularProperty>
{
    public DamageSeverityMustNotBeEmpty(IMetadataProvider<NonVehicularProperty> metadataProvider)
        : base(metadataProvider)
    { }

    protected override void ValidateCore(NonVehicularProperty target, ValidationReport report, IDictionary<string, object?> context)
    {
        // Only null counts as missing. Any selected severity passes, and its value is not checked
        // further.
        if (target.DamageSeverity == null)
        {
            report.AddRecord(ValidationStatus.Warning)
                .ForRule(this)
                .AddTarget(target, nameof(target.DamageSeverity))
                .Append($"You must indicate the severity of the damage to {MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
