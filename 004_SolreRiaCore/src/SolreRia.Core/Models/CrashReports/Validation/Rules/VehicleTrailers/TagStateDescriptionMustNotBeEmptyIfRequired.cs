/*
 * Requires a tag state description on a trailer only when the chosen tag state has
 * RequiresDescription. A blank description adds an error record on TagStateDescription asking the
 * user to describe the issuing state.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleTrailers;

public class TagStateDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<VehicleTrailer>
{
    public TagStateDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<VehicleTrailer> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(VehicleTrailer target,
                                         ValidationReport report,
                                         IDictionary<string, object> context)
    {
        // Returning here also keeps the next check from reading RequiresDescription on a null
        // TagState.
        if (target.TagState == null)
        {
            // Will be considered in a different rule
            return;
        }

        if (!target.TagState.RequiresDescription)
        {
            // Does not require description, so it's OK wether there is a description or not
            return;
        }

        // Whitespace-only text fails as an error here. The matching null rule only tests for null
        // and reports at advisory level.
        if (string.IsNullOrWhiteSpace(target.TagStateDescription))
        {
            report.AddRecord(ValidationStatus.Error)
                  .ForRule(this)
                  .AddTarget(target,
                             nameof(target.TagStateDescription))
                  .Append($"You must describe the state that issued the license plate for {this.MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
