/*
 * Adds a Warning when an occupant has no extrication value. Subclasses choose the occupant type,
 * and the message names the occupant through the metadata provider.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants;

using ECrash.Core.Models.Validation;

/// <summary>
/// Validation rule that checks to make sure the extrication is not empty.
/// </summary>
public abstract class ExtricationMustNotBeEmptyBase<T> :
    ValidationRuleBase<T>
    where T : Occupant
{
    protected ExtricationMustNotBeEmptyBase(IMetadataProvider<T> metadataProvider)
        : base(metadataProvider)
    { }
    
    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object?> context)
    {
        // Only null triggers the record. Any selected extrication value passes without further
        // checks.
        if (target.Extrication == null)
        {
            report.AddRecord(ValidationStatus.Warning)
                .ForRule(this)
                .AddTarget(target, nameof(target.Extrication))
                .Append($"You must indicate whether {MetadataProvider.GetHumanReadableDescription(target)} was extricated from the vehicle after the crash.");
        }
    }
}
