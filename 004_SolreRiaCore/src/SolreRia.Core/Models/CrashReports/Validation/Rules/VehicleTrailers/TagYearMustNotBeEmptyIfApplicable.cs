/*
 * Requires a registration year on a trailer's tag unless the year is unknown or the tag is
 * non-expiring or missing. If none of those applies and the year is absent, the rule adds an error
 * record on TagYear.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleTrailers;

public class TagYearMustNotBeEmptyIfApplicable : ValidationRuleBase<VehicleTrailer>
{
    public TagYearMustNotBeEmptyIfApplicable(IMetadataProvider<VehicleTrailer> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(VehicleTrailer target,
                                         ValidationReport report,
                                         IDictionary<string, object> context)
    {
        // An unknown year is checked by TagYearMustBeNullIfUnknown instead.
        if (target.IsTagYearUnknown)
        {
            // do not validate
            return;
        }

        // Either flag skips the requirement. A non-expiring tag is separately required by
        // TagYearMustBeNullIfNonExpiring to have no year.
        if (target.IsTagNonExpiring || target.IsTagMissing)
        {
            // do not validate
            return;
        }

        // Only a missing value fails here. How far the year may lie in the future is checked by
        // the crash-year rule.
        if (!target.TagYear.HasValue)
        {
            report.AddRecord(ValidationStatus.Error)
                  .ForRule(this)
                  .AddTarget(target,
                             nameof(target.TagYear))
                  .Append($"You must enter the registration year for {this.MetadataProvider.GetHumanReadableDescription(target)} or select Unknown or Non-expiring.");
        }
    }
}
