/*
 * Requires an axle count on a trailer unless the count is marked unknown. A missing count adds an
 * error record on NumberOfAxles asking for the count or for Unknown to be selected.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleTrailers;

public class NumberOfAxlesMustNotBeEmptyIfApplicable : ValidationRuleBase<VehicleTrailer>
{
    public NumberOfAxlesMustNotBeEmptyIfApplicable(IMetadataProvider<VehicleTrailer> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(VehicleTrailer target,
                                         ValidationReport report,
                                         IDictionary<string, object> context)
    {
        // An unknown count skips the requirement here. NumberOfAxlesMustBeNullIfUnknown checks
        // that state instead.
        if (target.IsNumberOfAxlesUnknown)
        {
            // do not validate
            return;
        }

        // Only a missing value fails here. A count of zero has a value and passes this rule.
        if (!target.NumberOfAxles.HasValue)
        {
            report.AddRecord(ValidationStatus.Error)
                  .ForRule(this)
                  .AddTarget(target,
                             nameof(target.NumberOfAxles))
                  .Append($"You must enter the number of axles on {this.MetadataProvider.GetHumanReadableDescription(target)} or select Unknown.");
        }
    }
}
