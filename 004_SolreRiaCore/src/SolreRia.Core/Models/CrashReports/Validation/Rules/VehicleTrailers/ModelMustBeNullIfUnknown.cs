/*
 * Adds an advisory record on the trailer's Model property when the model is marked unknown but a
 * model value is still stored. The message uses the trailer's code description.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleTrailers;

public class ModelMustBeNullIfUnknown : ValidationRuleBase<VehicleTrailer>
{
    public ModelMustBeNullIfUnknown(IMetadataProvider<VehicleTrailer> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(VehicleTrailer target,
                                         ValidationReport report,
                                         IDictionary<string, object> context)
    {
        // Any non-null model trips this rule, even an empty string, so it is stricter than the
        // whitespace test in the not-empty rule for the same field.
        if (target.IsModelUnknown && target.Model is not null)
        {
            report.AddRecord(ValidationStatus.Advisory)
                  .ForRule(this)
                  .AddTarget(target,
                             nameof(target.Model))
                  .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(target.Model)} must be null when {nameof(target.IsModelUnknown)} is true.");
        }
    }
}
