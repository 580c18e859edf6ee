/*
 * Adds a Warning when a passenger's restraint system type requires a description but the
 * description is blank. It is the counterpart of the rule that forbids a description when none is
 * required.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers;

public class RestraintSystemTypeDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Passenger>
{
    public RestraintSystemTypeDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Passenger> metadataProvider)
        : base(metadataProvider)
    {}

    protected override void ValidateCore(Passenger target, ValidationReport report, IDictionary<string, object?> context)
    {
        // Without a selected type there is no requirement to check.
        // RestraintSystemTypeMustNotBeEmpty reports the missing type.
        if (target.RestraintSystemType == null)
        {
            return;
        }

        if (target.RestraintSystemType.RequiresDescription == false)
        {
            return;
        }

        // Whitespace-only text counts as blank, so "  " is reported just like null or "".
        if (string.IsNullOrWhiteSpace(target.RestraintSystemTypeDescription))
        {
            report.AddRecord(ValidationStatus.Warning)
                .ForRule(this)
                .AddTarget(target, nameof(target.RestraintSystemTypeDescription))
                .Append($"You must describe the restraint system used by {MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
