/*
 * Adds an advisory record on TagYear when a trailer's tag is marked non-expiring but a tag year is
 * still stored. It works alongside the unknown-year rule, which checks the same field against a
 * different flag.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleTrailers;

public class TagYearMustBeNullIfNonExpiring : ValidationRuleBase<VehicleTrailer>
{
    public TagYearMustBeNullIfNonExpiring(IMetadataProvider<VehicleTrailer> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(VehicleTrailer target,
                                         ValidationReport report,
                                         IDictionary<string, object> context)
    {
        // When the tag is not non-expiring, nothing is checked here; the requirement is left to
        // TagYearMustNotBeEmptyIfApplicable.
        if (target.IsTagNonExpiring)
        {
            // TagYear is nullable, so any stored year trips the advisory.
            if (target.TagYear.HasValue)
            {
                report.AddRecord(ValidationStatus.Advisory)
                      .ForRule(this)
                      .AddTarget(target,
                                 nameof(target.TagYear))
                      .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(target.TagYear)} must be null when {nameof(target.IsTagNonExpiring)} is true.");
            }
        }
    }
}
