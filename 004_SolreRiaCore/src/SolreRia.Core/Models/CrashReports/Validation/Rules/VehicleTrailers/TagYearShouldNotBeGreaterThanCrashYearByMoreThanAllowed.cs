/*
 * Warns when a trailer's tag year lies too far beyond the year of the crash date on the trailer's
 * Root. The allowed gap is the public AllowedYearsInFuture constant, which both the comparison and
 * the message use.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using Humanizer;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleTrailers;

public class TagYearShouldNotBeGreaterThanCrashYearByMoreThanAllowed : ValidationRuleBase<VehicleTrailer>
{
    /// <summary>
    /// The comparison and the message text both read this value, so changing it moves the limit in
    /// both places.
    /// </summary>
    public const int AllowedYearsInFuture = 4;

    public TagYearShouldNotBeGreaterThanCrashYearByMoreThanAllowed(IMetadataProvider<VehicleTrailer> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(VehicleTrailer target,
                                         ValidationReport report,
                                         IDictionary<string, object> context)
    {
        // When either year is missing there is nothing to compare, so the rule adds nothing.
        // Whether a tag year is required is decided by TagYearMustNotBeEmptyIfApplicable.
        if (target.TagYear is null || target.Root.CrashDate is null)
        {
            return;
        }

        // A crash year of N allows tag years up to N + 4. A tag year of N + 4 passes, and N + 5
        // draws the warning.
        if (target.TagYear.Value > target.Root.CrashDate.Value.Year + AllowedYearsInFuture)
        {
            // This is reported at Warning level, unlike the Error and Advisory records of the
            // neighbouring rules. Humanizer's ToQuantity with Numeric renders the limit as "4
            // years".
            report.AddRecord(ValidationStatus.Warning)
                  .ForRule(this)
                  .AddTarget(target,
                             nameof(target.TagYear))
                  .Append($"The registration year for {this.MetadataProvider.GetHumanReadableDescription(target)} should not be more than {"year".ToQuantity(AllowedYearsInFuture, ShowQuantityAs.Numeric)} after the crash year.");
        }
    }
}
