/*
 * Requires a body type description only when the vehicle's chosen body type has
 * RequiresDescription. A blank description adds an error record on BodyTypeDescription asking the
 * user to describe the body type.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class BodyTypeDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Vehicle>
{
    public BodyTypeDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Vehicle target,
                                         ValidationReport report,
                                         IDictionary<string, object> context)
    {
        // Returning here also keeps the next check from reading RequiresDescription on a null
        // BodyType.
        if (target.BodyType == null)
        {
            // Will be considered in a different rule
            return;
        }

        if (!target.BodyType.RequiresDescription)
        {
            // Does not require description, so it's OK wether there is a description or not
            return;
        }

        // Whitespace-only text fails as an error here. The matching null rule only tests for null
        // and reports at advisory level.
        if (string.IsNullOrWhiteSpace(target.BodyTypeDescription))
        {
            report.AddRecord(ValidationStatus.Error)
                  .ForRule(this)
                  .AddTarget(target,
                             nameof(target.BodyTypeDescription))
                  .Append($"You must describe the body type of {this.MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
