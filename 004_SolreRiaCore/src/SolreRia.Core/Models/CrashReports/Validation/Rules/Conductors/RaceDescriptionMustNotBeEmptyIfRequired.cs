/*
 * Warns when the conductor's race requires a description but the description is null, empty or
 * whitespace.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors;

public class RaceDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Conductor>
{
    public RaceDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Conductor> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Conductor target, ValidationReport report, IDictionary<string, object> context)
    {
        // No race, or a race without RequiresDescription, ends the check. With the
        // null-if-not-required rule, this ties the description to the tag.
        if (target.Race is null)
        {
            return;
        }

        if (!target.Race.RequiresDescription)
        {
            return;
        }

        if (string.IsNullOrWhiteSpace(target.RaceDescription))
        {
            report.AddRecord(ValidationStatus.Warning)
                  .ForRule(this)
                  .AddTarget(target, nameof(Conductor.RaceDescription))
                  .Append($"You must describe the race of {this.MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
