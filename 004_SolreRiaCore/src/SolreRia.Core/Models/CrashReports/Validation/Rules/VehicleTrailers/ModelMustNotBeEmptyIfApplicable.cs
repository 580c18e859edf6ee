/*
 * Requires a trailer model unless the model is marked unknown. When it is missing, the rule adds
 * an error record on Model asking the user to enter it or select Unknown.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleTrailers;

public class ModelMustNotBeEmptyIfApplicable : ValidationRuleBase<VehicleTrailer>
{
    public ModelMustNotBeEmptyIfApplicable(IMetadataProvider<VehicleTrailer> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(VehicleTrailer target,
                                         ValidationReport report,
                                         IDictionary<string, object> context)
    {
        // An unknown model skips the requirement here. ModelMustBeNullIfUnknown checks that state
        // instead.
        if (target.IsModelUnknown)
        {
            // do not validate
            return;
        }

        // Null, empty and whitespace-only models all fail, so a value made only of spaces still
        // produces the error.
        if (string.IsNullOrWhiteSpace(target.Model))
        {
            report.AddRecord(ValidationStatus.Error)
                  .ForRule(this)
                  .AddTarget(target,
                             nameof(target.Model))
                  .Append($"You must enter the model of {this.MetadataProvider.GetHumanReadableDescription(target)} or select Unknown.");
        }
    }
}
