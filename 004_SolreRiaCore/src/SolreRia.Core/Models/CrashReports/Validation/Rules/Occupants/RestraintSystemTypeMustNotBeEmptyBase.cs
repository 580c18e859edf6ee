/*
 * Adds a Warning when an occupant has no restraint system type selected. Subclasses choose the
 * occupant type, and the message names the occupant through the metadata provider.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants;

using ECrash.Core.Models.Validation;

/// <summary>
/// Validation rule that checks to make sure the restraint system type is not empty.
/// </summary>
public abstract class RestraintSystemTypeMustNotBeEmptyBase<T> :
    ValidationRuleBase<T>
    where T : Occupant
{
    protected RestraintSystemTypeMustNotBeEmptyBase(IMetadataProvider<T> metadataProvider)
        : base(metadataProvider)
    { }
    
    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object?> context)
    {
        // Only null counts as empty. The selected type's own flags are handled by other rules.
        if (target.RestraintSystemType == null)
        {
            report.AddRecord(ValidationStatus.Warning)
                .ForRule(this)
                .AddTarget(target, nameof(target.RestraintSystemType))
                .Append($"You must select the type of restraint systems used by {MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
