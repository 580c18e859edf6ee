/*
 * Adds an advisory record on NumberOfAxles when a trailer's axle count is marked unknown but a
 * count is still stored. This is the counterpart of the rule that requires the count.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleTrailers;

public class NumberOfAxlesMustBeNullIfUnknown : ValidationRuleBase<VehicleTrailer>
{
    public NumberOfAxlesMustBeNullIfUnknown(IMetadataProvider<VehicleTrailer> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(VehicleTrailer target,
                                         ValidationReport report,
                                         IDictionary<string, object> context)
    {
        // When the count is not marked unknown, nothing is checked here;
        // NumberOfAxlesMustNotBeEmptyIfApplicable handles that case.
        if (target.IsNumberOfAxlesUnknown)
        {
            // NumberOfAxles is nullable, so any stored count trips the advisory, including zero.
            if (target.NumberOfAxles.HasValue)
            {
                report.AddRecord(ValidationStatus.Advisory)
                      .ForRule(this)
                      .AddTarget(target,
                                 nameof(target.NumberOfAxles))
                      .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(target.NumberOfAxles)} must be null when {nameof(target.IsNumberOfAxlesUnknown)} is true.");
            }
        }
    }
}
