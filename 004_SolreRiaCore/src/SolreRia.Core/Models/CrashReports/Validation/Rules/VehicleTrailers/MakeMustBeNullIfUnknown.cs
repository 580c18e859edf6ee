/*
 * Adds an advisory record on the trailer's Make property when the make is marked unknown but a
 * make value is still stored. The record's message names the trailer by its code description.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleTrailers;

public class MakeMustBeNullIfUnknown : ValidationRuleBase<VehicleTrailer>
{
    public MakeMustBeNullIfUnknown(IMetadataProvider<VehicleTrailer> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(VehicleTrailer target,
                                         ValidationReport report,
                                         IDictionary<string, object> context)
    {
        // Any non-null make trips this rule, even an empty string, so it is stricter than the
        // whitespace test in the not-empty rule for the same field.
        if (target.IsMakeUnknown && target.Make is not null)
        {
            report.AddRecord(ValidationStatus.Advisory)
                  .ForRule(this)
                  .AddTarget(target,
                             nameof(target.Make))
                  .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(target.Make)} must be null when {nameof(target.IsMakeUnknown)} is true.");
        }
    }
}
