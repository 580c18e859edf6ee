/*
 * Reports an error when a conductor has a race description although the race is unset or lacks the
 * RequiresDescription tag.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors;

public class RaceDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Conductor>
{
    public RaceDescriptionMustBeNullIfNotRequired(IMetadataProvider<Conductor> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Conductor target, ValidationReport report, IDictionary<string, object> context)
    {
        // A null race is treated like one without the tag, so a description beside no race is an
        // error. An empty string is non-null and is also reported.
        if (target.Race is null || !target.Race.RequiresDescription)
        {
            if (target.RaceDescription is not null)
            {
                report.AddRecord(ValidationStatus.Error)
                      .ForRule(this)
                      .AddTarget(target, nameof(Conductor.RaceDescription))
                      .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(Conductor.RaceDescription)} must" +
                              $" be null if {nameof(Conductor.Race)} does not have the RequiresDescription tag.");
            }
        }
    }
}
