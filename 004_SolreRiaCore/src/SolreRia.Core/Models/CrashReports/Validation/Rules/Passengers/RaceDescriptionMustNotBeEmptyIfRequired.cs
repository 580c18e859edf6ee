/*
 * Adds a Warning when a passenger's selected race requires a description but none was entered. It
 * complements the rule that forbids a description when none is required.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers;

public class RaceDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Passenger>
{
    public RaceDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Passenger> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Passenger target, ValidationReport report, IDictionary<string, object?> context)
    {
        // Without a race there is no requirement to test. The missing race itself is left to other
        // rules.
        if (target.Race == null)
        {
            return;
        }

        if (target.Race.RequiresDescription == false)
        {
            return;
        }

        // Whitespace-only text counts as empty, so "   " is reported just like null.
        if (string.IsNullOrWhiteSpace(target.RaceDescription))
        {
            report.AddRecord(ValidationStatus.Warning)
                .ForRule(this)
                .AddTarget(target, nameof(target.RaceDescription))
                .Append($"You must describe the race of {MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
