/*
 * Adds a Blocking record when a passenger has a race description but the selected race does not
 * require one. It pairs with RaceDescriptionMustNotBeEmptyIfRequired, which covers the opposite
 * case.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers;

public class RaceDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Passenger>
{
    public RaceDescriptionMustBeNullIfNotRequired(IMetadataProvider<Passenger> metadataProvider)
        : base(metadataProvider)
    {}

    protected override void ValidateCore(Passenger target, ValidationReport report, IDictionary<string, object?> context)
    {
        // A missing race and a race without RequiresDescription both forbid a description. Only
        // null passes, so an empty string is still reported.
        if (target.Race == null || !target.Race.RequiresDescription)
        {
            if (target.RaceDescription != null)
            {
                report.AddRecord(ValidationStatus.Blocking)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.RaceDescription))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.RaceDescription)} must be null if {nameof(target.Race)} does not have the RequiresDescription tag.");
            }
        }
    }
}
