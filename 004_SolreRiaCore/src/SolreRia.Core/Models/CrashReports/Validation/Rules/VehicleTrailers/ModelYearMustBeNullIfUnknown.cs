/*
 * Adds an advisory record on ModelYear when a trailer's model year is marked unknown but a year is
 * still stored. Together with the not-empty rule, this keeps the flag and the value consistent.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleTrailers;

public class ModelYearMustBeNullIfUnknown : ValidationRuleBase<VehicleTrailer>
{
    public ModelYearMustBeNullIfUnknown(IMetadataProvider<VehicleTrailer> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(VehicleTrailer target,
                                         ValidationReport report,
                                         IDictionary<string, object> context)
    {
        // When the year is not marked unknown, this rule does nothing;
        // ModelYearMustNotBeEmptyIfApplicable covers that case.
        if (target.IsModelYearUnknown)
        {
            // ModelYear is nullable, so any stored number trips the advisory, zero included.
            if (target.ModelYear.HasValue)
            {
                report.AddRecord(ValidationStatus.Advisory)
                      .ForRule(this)
                      .AddTarget(target,
                                 nameof(target.ModelYear))
                      .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(target.ModelYear)} must be null when {nameof(target.IsModelYearUnknown)} is true.");
            }
        }
    }
}
