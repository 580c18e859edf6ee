/*
 * Adds a Blocking record when a passenger has a restraint system type description but the selected
 * type does not require one. The message uses code descriptions and property names.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers;

public class RestraintSystemTypeDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Passenger>
{
    public RestraintSystemTypeDescriptionMustBeNullIfNotRequired(IMetadataProvider<Passenger> metadataProvider)
        : base(metadataProvider)
    {}

    protected override void ValidateCore(Passenger target, ValidationReport report, IDictionary<string, object?> context)
    {
        // A missing type and a type without RequiresDescription both forbid a description. For
        // example, a null type with description "belt" is reported.
        if (target.RestraintSystemType == null || !target.RestraintSystemType.RequiresDescription)
        {
            // Only null is accepted. An empty or whitespace string still counts as a description
            // and is reported.
            if (target.RestraintSystemTypeDescription != null)
            {
                report.AddRecord(ValidationStatus.Blocking)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.RestraintSystemTypeDescription))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.RestraintSystemTypeDescription)} must be null if {nameof(target.RestraintSystemType)} does not have the RequiresDescription tag.");
            }
        }
    }
}
