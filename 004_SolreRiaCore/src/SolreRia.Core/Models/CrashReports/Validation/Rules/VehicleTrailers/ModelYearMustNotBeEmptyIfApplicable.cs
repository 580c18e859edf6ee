/*
 * Requires a model year on a trailer unless the year is marked unknown. A missing year adds an
 * error record on ModelYear asking for the year or for Unknown to be selected.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleTrailers;

public class ModelYearMustNotBeEmptyIfApplicable : ValidationRuleBase<VehicleTrailer>
{
    public ModelYearMustNotBeEmptyIfApplicable(IMetadataProvider<VehicleTrailer> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(VehicleTrailer target,
                                         ValidationReport report,
                                         IDictionary<string, object> context)
    {
        // An unknown year skips the requirement here. ModelYearMustBeNullIfUnknown checks that
        // state instead.
        if (target.IsModelYearUnknown)
        {
            // do not validate
            return;
        }

        // Only a missing value fails here. This rule does not check the range, so a stored year of
        // 0 passes.
        if (!target.ModelYear.HasValue)
        {
            report.AddRecord(ValidationStatus.Error)
                  .ForRule(this)
                  .AddTarget(target,
                             nameof(target.ModelYear))
                  .Append($"You must enter the model year of {this.MetadataProvider.GetHumanReadableDescription(target)} or select Unknown.");
        }
    }
}
